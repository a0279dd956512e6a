/*
 * Keeps an item's ordered sub-items in a nested collection that belongs to that item alone. The
 * collection takes its file, tags, naming and modify rules from the owner, and it reports adds,
 * deletes and moves through the owner's handler fields. The public list methods only forward to
 * it. Reading from XML turns matching child elements into sub-items whose parent is set before
 * they parse. Writing emits them after the item's own content, and copying rebuilds the list from
 * clones.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Xml;

namespace Rhino.UI.Generic
{
  /// <summary>
  /// An item that holds an ordered list of sub-items (a toolbar its buttons, a menu its entries, a group its tabs).
  /// The sub-items sit in m_CollectionItems; adding, deleting and moving them raise this item's events.
  /// </summary>
  internal abstract class ItemWithSubItems<T, S> : Item<T>, IEnumerable<S> where T : ItemWithSubItems<T, S>, new() where S : SubItem<S, T>, new()
  {
    public delegate void ItemEventHandler(T sender, int index, S item);
    public delegate void ModifyItemHandler(T sender, S old_item, S new_item);
    public delegate void MovedItemHandler(T sender, int from, int to);

    /// <summary>
    /// These are plain delegate fields, not events: SubItemCollection invokes them with the owner
    /// as sender, and any code may assign or replace them.
    /// </summary>
    public ItemEventHandler ItemAdded;
    public ItemEventHandler ItemDeleted;
    public ModifyItemHandler ItemModified;
    public MovedItemHandler ItemMovedToIndex;

    internal readonly SubItemCollection m_CollectionItems;

    protected ItemWithSubItems()
    {
      // The cast succeeds only when the concrete class is T itself; the collection needs the owner
      // typed as T for its callbacks.
      m_CollectionItems = new SubItemCollection((T)this);
    }

    protected ItemWithSubItems(T src) : base(src)
    {
      m_CollectionItems = new SubItemCollection((T)this);
    }

    /// <summary>Copies the base data and replaces the sub-items with copies of the source's.</summary>
    protected override void BaseCopyFrom(T src)
    {
      base.BaseCopyFrom(src);
      // A copy onto itself must stop here, because the disposal and Clear below would empty the
      // very list the loop then reads.
      if (null == src || ReferenceEquals(src, this))
        return;
      foreach (S item in m_CollectionItems.m_Items)
        item.Dispose();
      m_CollectionItems.m_Items.Clear();
      foreach (S item in src.m_CollectionItems.m_Items)
      {
        // Adopt makes this item the clone's parent, so the clone reports this item's file rather
        // than the source's.
        S copy = item.Clone();
        m_CollectionItems.Adopt(copy);
        m_CollectionItems.m_Items.Add(copy);
      }
    }

    public override void Dispose()
    {
      m_CollectionItems.Dispose();
      base.Dispose();
    }

    public abstract string DefaultNewNamePrefix { get; }
    public abstract bool ModifyItem(Guid guidItemToModify, S itemToModify);
    public abstract string RuiSubItemTag { get; }

    public int Count { get { return m_CollectionItems.Count; } }
    public S this[int index] { get { return m_CollectionItems.ItemFrom(index); } }
    public S ItemFrom(int index) { return m_CollectionItems.ItemFrom(index); }
    public S ItemFrom(Guid id) { return m_CollectionItems.ItemFrom(id); }
    public int IndexOf(Guid id) { return m_CollectionItems.IndexOf(id); }
    public string NewItemName(string name) { return m_CollectionItems.NewItemName(name); }
    public int AddItem(S item) { return AddItemAtIndex(item, Count); }
    public virtual int AddItemAtIndex(S item, int index) { return m_CollectionItems.AddItemAtIndex(item, index); }
    /// <summary>
    /// An unknown id gives IndexOf a negative result, and the method answers false without calling
    /// the index overload.
    /// </summary>
    public bool DeleteItem(Guid id) { int index = IndexOf(id); return index >= 0 && DeleteItem(index); }
    public virtual bool DeleteItem(int index) { return m_CollectionItems.DeleteItem(index); }
    public bool MoveItemToIndex(int from, int to) { return m_CollectionItems.MoveItemToIndex(from, to); }

    public override bool IsModified
    {
      // The item is dirty when its own data or its sub-item list changed; setting writes both, so
      // one assignment marks or clears the whole item.
      get { return base.IsModified || m_CollectionItems.IsModified; }
      set
      {
        base.IsModified = value;
        m_CollectionItems.IsModified = value;
      }
    }

    internal override void ParseChildNodes(XmlNode node)
    {
      base.ParseChildNodes(node);
      // Every child node goes to the base first; only one whose name matches RuiSubItemTag,
      // ignoring case, becomes a sub-item.
      if (string.Compare(node.Name, RuiSubItemTag, StringComparison.OrdinalIgnoreCase) != 0)
        return;
      S item = new S();
      // Adopting before Parse gives the new item its parent, and so its File, while it parses; it
      // joins the list only when Parse succeeds.
      m_CollectionItems.Adopt(item);
      if (item.Parse(node))
        m_CollectionItems.m_Items.Add(item);
    }

    internal override void WriteItem(XmlWriter writer)
    {
      base.WriteItem(writer);
      // Sub-item elements are written after whatever the base wrote, in list order.
      foreach (S item in m_CollectionItems)
        item.Write(writer);
    }

    public IEnumerator<S> GetEnumerator() { return m_CollectionItems.GetEnumerator(); }
    IEnumerator IEnumerable.GetEnumerator() { return GetEnumerator(); }

    /// <summary>The sub-items of one item: their file is the owner's; events are raised as the owner's.</summary>
    internal sealed class SubItemCollection : Collection<S>
    {
      readonly T m_Owner;

      public SubItemCollection(T owner) : base(null)
      {
        m_Owner = owner;
      }

      public override RuiFile File { get { return m_Owner.File; } }
      public override string DefaultNewNamePrefix { get { return m_Owner.DefaultNewNamePrefix; } }
      public override bool ModifyItem(Guid guidItemToModify, S itemToModify) { return m_Owner.ModifyItem(guidItemToModify, itemToModify); }
      public override string RuiTag { get { return m_Owner.RuiTag; } }
      public override string RuiItemTag { get { return m_Owner.RuiSubItemTag; } }

      internal override void Adopt(S item)
      {
        base.Adopt(item);
        item.m_ParentItem = m_Owner;
      }

      protected override void OnItemAdded(int index, S item)
      {
        // Each hook calls the owner's handler only when one is assigned, and it passes the owner
        // rather than the collection as sender.
        if (null != m_Owner.ItemAdded) m_Owner.ItemAdded(m_Owner, index, item);
      }

      protected override void OnItemDeleted(int index, S item)
      {
        if (null != m_Owner.ItemDeleted) m_Owner.ItemDeleted(m_Owner, index, item);
      }

      protected override void OnItemMovedToIndex(int from, int to)
      {
        if (null != m_Owner.ItemMovedToIndex) m_Owner.ItemMovedToIndex(m_Owner, from, to);
      }
    }
  }
}
