using System;
using System.Xml;
using Rhino.UI.XML;

namespace Rhino.UI.Generic
{
  /// <summary>
  /// Base of every item of a workspace file: its id, its name (a text per language), where it was imported from, its
  /// modified flag, the collection that holds it, and the reading and writing of its XML element.
  /// </summary>
  internal abstract class Item<T> : IDisposable where T : Item<T>, new()
  {
    internal Guid m_Guid = Guid.Empty;
    internal Guid m_ImportedFromFile = Guid.Empty;
    internal Guid m_ImportedFromItem = Guid.Empty;
    internal bool m_bIsModified;
    internal Collection<T> m_ItemCollection;
    LocaleTextSet m_Text;

    protected Item() { }

    /// <summary>
    /// A copy stays tied to the source's collection, so it still knows its file; the data is copied by CopyFrom.
    /// </summary>
    protected Item(T src)
    {
      if (null != src)
        m_ItemCollection = src.m_ItemCollection;
    }

    public abstract T Clone();
    public abstract void CopyFrom(T src);

    /// <summary>Copies what every item has: id, name, import source and modified flag.</summary>
    protected virtual void BaseCopyFrom(T src)
    {
      if (null == src)
        return;
      m_Guid = src.m_Guid;
      m_ImportedFromFile = src.m_ImportedFromFile;
      m_ImportedFromItem = src.m_ImportedFromItem;
      m_bIsModified = src.m_bIsModified;
      m_Text = null == src.m_Text ? null : new LocaleTextSet(src.m_Text);
    }

    public virtual void Dispose()
    {
      IsDisposed = true;
    }

    public bool IsDisposed { get; private set; }

    public Guid ID { get { return m_Guid; } }

    public void CreateID()
    {
      m_Guid = Guid.NewGuid();
    }

    public Guid ImportedFromFile { get { return m_ImportedFromFile; } }
    public Guid ImportedFromItem { get { return m_ImportedFromItem; } }

    /// <summary>The item's texts by language (an empty set on a new item, which callers fill).</summary>
    public LocaleTextSet Text { get { return m_Text ?? (m_Text = new LocaleTextSet()); } }

    /// <summary>The name in the current language; setting it changes only that language's text.</summary>
    public string TextString
    {
      get { return null == m_Text ? string.Empty : m_Text.Text; }
      set
      {
        if (null == m_Text)
          m_Text = new LocaleTextSet();
        if (value != m_Text.Text)
          IsModified = true;
        m_Text.Text = value;
      }
    }

    public virtual bool IsModified
    {
      get { return m_bIsModified; }
      set { m_bIsModified = value; }
    }

    public Collection<T> Collection { get { return m_ItemCollection; } }

    public virtual RuiFile File
    {
      get { return null == m_ItemCollection ? null : m_ItemCollection.File; }
    }

    public virtual Guid BitmapID
    {
      get { return Guid.Empty; }
      set { }
    }

    public abstract string RuiTag { get; }

    public override string ToString()
    {
      return TextString;
    }

    /// <summary>Reads the item's attributes, then hands each child element to ParseChildNodes.</summary>
    internal virtual bool Parse(XmlNode node)
    {
      if (null == node || string.Compare(node.Name, RuiTag, StringComparison.OrdinalIgnoreCase) != 0)
        return false;
      StringParse.GetNodeAttributeGuid(node, "guid", ref m_Guid);
      NodeIterator.IterateSiblings(node.FirstChild, ParseChildNodes);
      return true;
    }

    internal virtual void ParseChildNodes(XmlNode node)
    {
      if (string.Compare(node.Name, "text", StringComparison.OrdinalIgnoreCase) == 0)
      {
        if (null == m_Text)
          m_Text = new LocaleTextSet();
        m_Text.Parse(node);
      }
    }

    internal virtual void Write(XmlWriter writer)
    {
      writer.WriteStartElement(RuiTag);
      WriteItemAttributes(writer);
      if (null != m_Text && m_Text.HasLocaleText())
        m_Text.Write(writer, "text");
      WriteItem(writer);
      writer.WriteEndElement();
    }

    internal virtual void WriteItemAttributes(XmlWriter writer)
    {
      writer.WriteAttributeString("guid", ID.ToString());
    }

    internal virtual void WriteItem(XmlWriter writer)
    {
    }
  }
}
