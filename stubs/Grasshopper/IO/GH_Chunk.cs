// Stand-in for the node-editor host's archive chunk: named, indexed items and nested chunks; it is both the
// reader and the writer of the host's file format (see GH_Archive).
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Xml.Linq;
namespace GH_IO.Serialization
{
  public class GH_Chunk : GH_IReader, GH_IWriter
  {
    static readonly CultureInfo Inv = CultureInfo.InvariantCulture;
    readonly List<Tuple<string, int, string, string>> m_items = new List<Tuple<string, int, string, string>>();
    readonly List<GH_Chunk> m_chunks = new List<GH_Chunk>();
    public GH_Chunk(string name, GH_Archive archive) { Name = name; Archive = archive; }
    public string Name { get; }
    public GH_Archive Archive { get; }

    Tuple<string, int, string, string> Item(string name, int index) => m_items.LastOrDefault(i => i.Item1 == name && i.Item2 == index);
    string Value(string name, int index = -1)
      => Item(name, index)?.Item3 ?? throw new KeyNotFoundException("No item " + name + (index < 0 ? "" : "(" + index + ")") + " in chunk " + Name);
    void Set(string name, int index, string type, string value) { m_items.RemoveAll(i => i.Item1 == name && i.Item2 == index); m_items.Add(Tuple.Create(name, index, value, type)); }

    public bool ItemExists(string name) => Item(name, -1) != null;
    public bool ItemExists(string name, int index) => Item(name, index) != null;
    public bool ChunkExists(string name) => m_chunks.Any(c => c.Name == name);
    public GH_IReader FindChunk(string name) => m_chunks.FirstOrDefault(c => c.Name == name);
    public bool GetBoolean(string item_name) => bool.Parse(Value(item_name));
    public int GetInt32(string item_name) => int.Parse(Value(item_name), Inv);
    public double GetDouble(string item_name) => double.Parse(Value(item_name), Inv);
    public string GetString(string item_name) => Value(item_name);
    public string GetString(string item_name, int item_index) => Value(item_name, item_index);
    public System.Drawing.Point GetDrawingPoint(string item_name)
    {
      var xy = Value(item_name).Split(',');
      return new System.Drawing.Point(int.Parse(xy[0], Inv), int.Parse(xy[1], Inv));
    }
    public bool TryGetBoolean(string item_name, ref bool value) { if (!ItemExists(item_name)) return false; value = GetBoolean(item_name); return true; }
    public bool TryGetInt32(string item_name, ref int value) { if (!ItemExists(item_name)) return false; value = GetInt32(item_name); return true; }
    public bool TryGetDouble(string item_name, ref double value) { if (!ItemExists(item_name)) return false; value = GetDouble(item_name); return true; }
    public bool TryGetString(string item_name, ref string value) { if (!ItemExists(item_name)) return false; value = GetString(item_name); return true; }

    public void SetBoolean(string item_name, bool item_value) => Set(item_name, -1, "bool", item_value.ToString());
    public void SetInt32(string item_name, int item_value) => Set(item_name, -1, "int", item_value.ToString(Inv));
    public void SetDouble(string item_name, double item_value) => Set(item_name, -1, "double", item_value.ToString("R", Inv));
    public void SetString(string item_name, string item_value) => Set(item_name, -1, "string", item_value ?? "");
    public void SetString(string item_name, int item_index, string item_value) => Set(item_name, item_index, "string", item_value ?? "");
    public void SetDrawingPoint(string item_name, System.Drawing.Point item_value) => Set(item_name, -1, "point", item_value.X.ToString(Inv) + "," + item_value.Y.ToString(Inv));
    public GH_IWriter CreateChunk(string name) { var c = new GH_Chunk(name, Archive); m_chunks.Add(c); return c; }

    internal XElement ToXml()
      => new XElement("chunk", new XAttribute("name", Name),
        m_items.Select(i => new XElement("item", new XAttribute("name", i.Item1), i.Item2 < 0 ? null : new XAttribute("index", i.Item2), new XAttribute("type", i.Item4), i.Item3)),
        m_chunks.Select(c => c.ToXml()));
    internal static GH_Chunk FromXml(XElement element, GH_Archive archive)
    {
      var chunk = new GH_Chunk((string)element.Attribute("name"), archive);
      foreach (var i in element.Elements("item"))
        chunk.Set((string)i.Attribute("name"), (int?)i.Attribute("index") ?? -1, (string)i.Attribute("type") ?? "string", i.Value);
      foreach (var c in element.Elements("chunk")) chunk.m_chunks.Add(FromXml(c, archive));
      return chunk;
    }
  }
}
