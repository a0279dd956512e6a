// Stand-in for the node-editor host's editing of an object before and after it is solved (component line options):
//   --set <item>=<text>  items of the host's file format that the object reads (a run of them is read as one chunk;
//                        <item>(<i>) is the item's i-th entry);
//   --read <file>        reads the object from a file in the host's format (GH_Archive; its "Object" chunk);
//   --write <file>       writes the object to such a file after solving;
//   --upgrade            swaps an obsolete component for its upgrade;
//   --menu <item>        clicks an item of its context menu; the windows it opens are answered from standard input (Screens);
//   <input>:<access>:<hint>=<value>  sets an input's access (item, list, tree) and a script input's type hint (by type name).
// Options apply in the order given, before solving; --write after it.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using GH_IO.Serialization;
using Grasshopper.Kernel;
using Grasshopper.Kernel.Parameters;
using Rhino;

namespace Host
{
  static partial class Components
  {
    static readonly List<string> s_writes = new List<string>();

    /// <summary>Applies the options of a component line in order; gives back its input words.</summary>
    static List<string> Options(ref IGH_DocumentObject obj, List<string> words)
    {
      var inputs = new List<string>();
      GH_Archive pending = null;
      s_writes.Clear();
      for (int i = 0; i <= words.Count; i++)
      {
        var word = i < words.Count ? words[i] : null;
        if (word == "--set")
        {
          Split(Next(words, ref i), out string item, out string text);
          if (pending == null) pending = new GH_Archive();
          var indexed = System.Text.RegularExpressions.Regex.Match(item, @"^(.+)\((\d+)\)$");
          text = text.Replace("\\n", Environment.NewLine);
          if (indexed.Success) pending.GetRootNode.SetString(indexed.Groups[1].Value, int.Parse(indexed.Groups[2].Value), text);
          else pending.GetRootNode.SetString(item, text);
          continue;
        }
        var target = Object(obj);
        if (pending != null) { var chunk = pending.GetRootNode; Screens.Run(() => target.Read(chunk)); pending = null; }
        switch (word)
        {
          case null: break;
          case "--upgrade": obj = Upgrade(obj); break;
          case "--read": var file = Next(words, ref i); Screens.Run(() => Read(target, file)); break;
          case "--write": s_writes.Add(Next(words, ref i)); break;
          case "--menu": Menu(obj, Next(words, ref i)); break;
          default: var input = Modify(obj, word); if (input != null) inputs.Add(input); break;
        }
      }
      return inputs;
    }

    /// <summary>Writes the object to the files its line asked for.</summary>
    static void Written(IGH_DocumentObject obj)
    {
      foreach (var file in s_writes)
      {
        var archive = new GH_Archive();
        Object(obj).Write(archive.CreateTopLevelNode("Object"));
        archive.WriteToFile(file);
        RhinoApp.WriteLine("Written: " + file);
      }
    }

    static string Next(List<string> words, ref int i) => ++i < words.Count ? words[i] : throw new FormatException(words[i - 1] + " needs an argument");
    static GH_DocumentObject Object(IGH_DocumentObject obj) => (GH_DocumentObject)obj;

    static void Read(GH_DocumentObject obj, string file)
    {
      var archive = new GH_Archive();
      if (!archive.ReadFromFile(file)) throw new FormatException("no file " + file);
      var chunk = archive.GetRootNode.FindChunk("Object") ?? throw new FormatException("no object in " + file);
      obj.Read(chunk);
    }

    static void Menu(IGH_DocumentObject obj, string text)
    {
      string Plain(string s) => s.Replace("&", "").TrimEnd('…', '.', ' ');
      var menu = new ContextMenuStrip();
      Object(obj).AppendMenuItems(menu);
      var item = Items(menu.Items).FirstOrDefault(x => Plain(x.Text).StartsWith(Plain(text), StringComparison.OrdinalIgnoreCase))
        ?? throw new FormatException("no menu item " + text + " on " + obj.Name);
      if (!item.Enabled) { RhinoApp.WriteLine("Menu item disabled: " + item.Text); return; }
      Screens.Run(item.PerformClick);
    }

    static IEnumerable<ToolStripItem> Items(ToolStripItemCollection items)
      => items.Cast<ToolStripItem>().SelectMany(x => new[] { x }.Concat(x is ToolStripMenuItem m ? Items(m.DropDownItems) : Enumerable.Empty<ToolStripItem>()));

    /// <summary>"x:list:double=..." sets the access and type hint of input x and gives back "x=..." (null without a value).</summary>
    static string Modify(IGH_DocumentObject obj, string word)
    {
      int eq = word.IndexOf('='), colon = word.IndexOf(':');
      if (colon < 0 || (eq >= 0 && colon > eq)) return word;
      var names = (eq < 0 ? word : word.Substring(0, eq)).Split(':');
      var component = obj as IGH_Component ?? throw new FormatException("not a component: " + obj.Name);
      var p = component.Params.Input.FirstOrDefault(x => x.NickName == names[0]) ?? component.Params.Input.FirstOrDefault(x => x.Name == names[0])
        ?? throw new FormatException("no input " + names[0] + " on " + component.Name);
      foreach (var m in names.Skip(1))
      {
        if (Enum.TryParse(m, out GH_ParamAccess access)) { p.Access = access; continue; }
        var variable = p as Param_ScriptVariable ?? throw new FormatException("input " + p.NickName + " takes no type hint");
        variable.TypeHint = variable.Hints.FirstOrDefault(h => h.TypeName == m) ?? throw new FormatException("no type hint " + m + " on " + p.NickName);
      }
      return eq < 0 ? null : names[0] + word.Substring(eq);
    }
  }
}
