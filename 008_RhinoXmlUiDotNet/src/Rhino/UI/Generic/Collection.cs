using System;
using System.Collections;
using System.Collections.Generic;
using System.Xml;

namespace Rhino.UI.Generic
{
  /// <summary>
  /// An ordered list of items of one file (macros, menus, toolbars, groups) or of one item's sub-items. Items are
  /// found by position, id or name; an added item is a copy the collection owns; a deleted item is disposed after
  /// the delete event. Reads and writes the collection's XML element.
  /// </summary>
  internal abstract class Collection<T> : IEnumerable<T>, IDisposable where T : Item<T>, new()
  {
    public delegate void ItemEventHandler(Collection<T> sender, int index, T item);
    public delegate void ModifyItemHandler(Collection<T> sender, T old_item, T new_item);
    public delegate void MovedItemHandler(Collection<T> sender, int from, int to);

    public ItemEventHandler ItemAdded;
    public ItemEventHandler ItemDeleted;
    public ModifyItemHandler ItemModified;
    public MovedItemHandler ItemMovedToIndex;

    internal readonly List<T> m_Items = new List<T>();
    readonly RuiFile m_File;
    bool m_bIsModified;

    protected Collection(RuiFile file)
    {
      m_File = file;
    }

    public virtual RuiFile File { get { return m_File; } }

    public abstract string DefaultNewNamePrefix { get; }
    public abstract bool ModifyItem(Guid guidItemToModify, T itemToModify);
    public abstract string RuiTag { get; }
    public abstract string RuiItemTag { get; }

    /// <summary>
    /// Replaces an item's content but keeps its id; it then no longer counts as imported. Raises ItemModified with a
    /// copy of the item as it was. False when no item has the id.
    /// </summary>
    protected bool ModifyItemKeepingID(Guid guidItemToModify, T itemToModify)
    {
      T item = ItemFrom(guidItemToModify);
      if (null == item)
        return false;
      T oldItem = item.Clone();
      item.CopyFrom(itemToModify);
      item.m_Guid = guidItemToModify;
      item.m_ImportedFromFile = Guid.Empty;
      item.m_ImportedFromItem = Guid.Empty;
      if (null != ItemModified)
        ItemModified(this, oldItem, item);
      return true;
    }

    public int Count { get { return m_Items.Count; } }

    public T this[int index] { get { return ItemFrom(index); } }

    public T ItemFrom(int index)
    {
      return index >= 0 && index < m_Items.Count ? m_Items[index] : null;
    }

    /// <summary>Position is not checked; for loops over 0..Count-1.</summary>
    public T InternalFastItemFrom(int index)
    {
      return m_Items[index];
    }

    public T ItemFrom(Guid id)
    {
      return ItemFrom(IndexOf(id));
    }

    public T ItemFrom(string name)
    {
      return ItemFrom(IndexOf(name));
    }

    public int IndexOf(Guid id)
    {
      return Guid.Empty == id ? -1 : m_Items.FindIndex(item => item.ID == id);
    }

    /// <summary>Names are compared without regard to case.</summary>
    public int IndexOf(string name)
    {
      return string.IsNullOrEmpty(name) ? -1 : m_Items.FindIndex(item => string.Compare(item.TextString, name, StringComparison.InvariantCultureIgnoreCase) == 0);
    }

    /// <summary>Position of the item that was imported from the given item of the given file, -1 if none was.</summary>
    public int IndexOfImportedItem(Guid idFile, Guid idItem)
    {
      return m_Items.FindIndex(item => item.m_ImportedFromFile == idFile && item.m_ImportedFromItem == idItem);
    }

    public T ImportedItemFrom(Guid idFile, Guid idItem)
    {
      return ItemFrom(IndexOfImportedItem(idFile, idItem));
    }

    /// <summary>
    /// A name no item has: the given name when it is free, else the name (or, when empty, the default prefix) with
    /// the first free number after it, e.g. "Toolbar 1".
    /// </summary>
    public string NewItemName(string name)
    {
      if (!string.IsNullOrEmpty(name) && IndexOf(name) < 0)
        return name;
      string prefix = string.IsNullOrEmpty(name) ? DefaultNewNamePrefix : name;
      for (int i = 1; ; i++)
      {
        string candidate = prefix + " " + i;
        if (IndexOf(candidate) < 0)
          return candidate;
      }
    }

    public int AddItem(T item)
    {
      return AddItemAtIndex(item, m_Items.Count);
    }

    /// <summary>
    /// Stores a copy of the item at the position (clamped to the list); returns its position, or -1 for no item or
    /// an id already in the collection. The caller keeps and disposes the item it passed.
    /// </summary>
    public virtual int AddItemAtIndex(T item, int index)
    {
      if (null == item || IndexOf(item.ID) >= 0)
        return -1;
      T copy = item.Clone();
      Adopt(copy);
      index = Math.Max(0, Math.Min(index, m_Items.Count));
      m_Items.Insert(index, copy);
      m_bIsModified = true;
      OnItemAdded(index, copy);
      return index;
    }

    internal virtual void Adopt(T item)
    {
      item.m_ItemCollection = this;
    }

    public bool DeleteItem(Guid id)
    {
      int index = IndexOf(id);
      return index >= 0 && DeleteItem(index);
    }

    public virtual bool DeleteItem(int index)
    {
      if (index < 0 || index >= m_Items.Count)
        return false;
      T item = m_Items[index];
      m_Items.RemoveAt(index);
      m_bIsModified = true;
      OnItemDeleted(index, item);
      item.Dispose();
      return true;
    }

    public bool MoveItemToIndex(int from, int to)
    {
      if (from < 0 || from >= m_Items.Count)
        return false;
      to = Math.Max(0, Math.Min(to, m_Items.Count - 1));
      if (from == to)
        return true;
      T item = m_Items[from];
      m_Items.RemoveAt(from);
      m_Items.Insert(to, item);
      m_bIsModified = true;
      OnItemMovedToIndex(from, to);
      return true;
    }

    /// <summary>The items sorted by name, without regard to case.</summary>
    public List<T> GetSortedList()
    {
      var list = new List<T>(m_Items);
      list.Sort((a, b) => string.Compare(a.TextString, b.TextString, StringComparison.InvariantCultureIgnoreCase));
      return list;
    }

    protected virtual void OnItemAdded(int index, T item)
    {
      if (null != ItemAdded) ItemAdded(this, index, item);
    }

    protected virtual void OnItemDeleted(int index, T item)
    {
      if (null != ItemDeleted) ItemDeleted(this, index, item);
    }

    protected virtual void OnItemMovedToIndex(int from, int to)
    {
      if (null != ItemMovedToIndex) ItemMovedToIndex(this, from, to);
    }

    public bool IsModified
    {
      get { return m_bIsModified || m_Items.Exists(item => item.IsModified); }
      set
      {
        m_bIsModified = value;
        if (!value)
          m_Items.ForEach(item => item.IsModified = false);
      }
    }

    /// <summary>Reads one item from each child element named RuiItemTag; what is read counts as unmodified.</summary>
    internal virtual bool Parse(XmlNode node)
    {
      for (XmlNode child = node.FirstChild; null != child; child = child.NextSibling)
      {
        if (string.Compare(child.Name, RuiItemTag, StringComparison.OrdinalIgnoreCase) != 0)
          continue;
        T item = new T();
        Adopt(item);
        if (item.Parse(child) && IndexOf(item.ID) < 0)
          m_Items.Add(item);
      }
      IsModified = false;
      return true;
    }

    internal virtual void Write(XmlWriter writer)
    {
      writer.WriteStartElement(RuiTag);
      foreach (T item in m_Items)
        item.Write(writer);
      writer.WriteEndElement();
    }

    public virtual void Dispose()
    {
      foreach (T item in m_Items)
        item.Dispose();
      m_Items.Clear();
    }

    public IEnumerator<T> GetEnumerator()
    {
      return m_Items.GetEnumerator();
    }

    IEnumerator IEnumerable.GetEnumerator()
    {
      return GetEnumerator();
    }
  }
}
