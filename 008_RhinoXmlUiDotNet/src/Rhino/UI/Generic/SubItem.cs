namespace Rhino.UI.Generic
{
  /// <summary>An item that lives inside another item (a toolbar button, a menu entry, a group's tab).</summary>
  internal abstract class SubItem<T, P> : Item<T> where T : SubItem<T, P>, new() where P : Item<P>, new()
  {
    internal P m_ParentItem;

    protected SubItem() { }

    /// <summary>A copy keeps the source's parent, so it still knows its file.</summary>
    protected SubItem(T src) : base(src)
    {
      if (null != src)
        m_ParentItem = src.m_ParentItem;
    }

    public P ParentItem { get { return m_ParentItem; } }

    public override RuiFile File
    {
      get { return null == m_ParentItem ? null : m_ParentItem.File; }
    }
  }
}
