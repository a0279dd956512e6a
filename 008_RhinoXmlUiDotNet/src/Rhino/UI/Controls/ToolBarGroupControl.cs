using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace Rhino.UI.Controls
{
  /// <summary>
  /// Shows a toolbar group: a row of tabs, one per group item (items shown as menus get none; a single tab is hidden
  /// when HideSingleTab is set), over the toolbar control of the active tab's toolbar. A left click on a tab makes it
  /// the active one.
  /// </summary>
  internal sealed class ToolBarGroupControl : UserControl
  {
    /// <summary>A group item's tab rectangle in client coordinates; empty for items without a tab.</summary>
    internal struct ItemRectangle
    {
      public Rectangle m_r;
    }

    public static TextFormatFlags MeasureTextFormatFlags
    {
      get { return TextFormatFlags.SingleLine | TextFormatFlags.NoPrefix | TextFormatFlags.VerticalCenter; }
    }

    readonly ToolBarControl m_ToolBarControl = new ToolBarControl();
    readonly List<ItemRectangle> m_ItemRects = new List<ItemRectangle>();
    ToolBarGroup m_Group;
    bool m_bDelayRecalc;

    public ToolBarGroupControl() : this(false, false)
    {
    }

    public ToolBarGroupControl(bool bSideBar, bool bMRUSideBar)
    {
      IsSideBar = bSideBar;
      IsMRUSideBar = bMRUSideBar;
      SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw | ControlStyles.UserPaint, true);
      m_ToolBarControl.GroupControl = this;
      Controls.Add(m_ToolBarControl);
    }

    public ToolBarControl ToolBarControl { get { return m_ToolBarControl; } }
    public bool IsSideBar { get; private set; }
    public bool IsMRUSideBar { get; private set; }

    /// <summary>While set, layout waits; clearing it lays the control out.</summary>
    public bool DelayRecalc
    {
      get { return m_bDelayRecalc; }
      set
      {
        m_bDelayRecalc = value;
        m_ToolBarControl.DelayRecalc = value;
        if (!value)
          RecalcLayout(true);
      }
    }

    public ToolBarGroup EmbeddedToolBarGroup
    {
      get { return m_Group; }
      set
      {
        if (null != m_Group)
          m_Group.ActiveToolBarChanged -= Group_ActiveToolBarChanged;
        m_Group = value;
        if (null != m_Group)
          m_Group.ActiveToolBarChanged += Group_ActiveToolBarChanged;
        ShowActiveToolBar();
      }
    }

    void Group_ActiveToolBarChanged(ToolBarGroup group, Guid oldItem, Guid newItem)
    {
      ShowActiveToolBar();
    }

    protected override void Dispose(bool disposing)
    {
      if (null != m_Group)
        m_Group.ActiveToolBarChanged -= Group_ActiveToolBarChanged;
      m_Group = null;
      base.Dispose(disposing);
    }

    void ShowActiveToolBar()
    {
      ToolBarGroupItem item = null == m_Group ? null : m_Group.ActiveGroupItemObject;
      m_ToolBarControl.EmbeddedToolBar = null == item ? null : item.ToolBar();
      RecalcLayout(true);
    }

    /// <summary>Tabs in the order shown: the group's order.</summary>
    public int IndexFromRemap(int index)
    {
      return index;
    }

    public List<ItemRectangle> ItemRectangles { get { return m_ItemRects; } }

    /// <summary>The tabs always fit in one row here, so there is no chevron.</summary>
    public Rectangle ChevronRectangle { get { return Rectangle.Empty; } }

    public int ItemIndexFromPoint(Point clientPoint)
    {
      return m_ItemRects.FindIndex(r => r.m_r.Contains(clientPoint));
    }

    bool ShowTabs
    {
      get
      {
        if (null == m_Group)
          return false;
        int tabs = 0;
        foreach (ToolBarGroupItem item in m_Group)
          if (!item.DisplayAsMenu)
            tabs++;
        return tabs > 1 || (tabs == 1 && !m_Group.HideSingleTab);
      }
    }

    int TabHeight { get { return Font.Height + 6; } }

    /// <summary>Lays out the tabs and the toolbar control below them.</summary>
    public void RecalcLayout(bool bRecalcToolBar, bool bRefresh = true)
    {
      if (m_bDelayRecalc)
        return;
      m_ItemRects.Clear();
      int top = 0;
      if (ShowTabs)
      {
        int x = 0;
        foreach (ToolBarGroupItem item in m_Group)
        {
          var r = new ItemRectangle();
          if (!item.DisplayAsMenu)
          {
            Size text = TextRenderer.MeasureText(item.DisplayString ?? string.Empty, Font, Size.Empty, MeasureTextFormatFlags);
            r.m_r = new Rectangle(x, 0, text.Width + 8, TabHeight);
            x = r.m_r.Right;
          }
          m_ItemRects.Add(r);
        }
        top = TabHeight;
      }
      m_ToolBarControl.SetBounds(0, top, ClientSize.Width, Math.Max(0, ClientSize.Height - top));
      if (bRecalcToolBar)
        m_ToolBarControl.RecalcLayout(bRefresh);
      if (bRefresh)
        Invalidate();
    }

    /// <summary>Sizes the control to its tabs and its toolbar laid out in a few rows.</summary>
    public void SizeToContent(bool bFitCurrentShape)
    {
      Size toolbar = m_ToolBarControl.CalculateSizeToContent(bFitCurrentShape);
      int tabs = ShowTabs ? TabHeight : 0;
      int width = toolbar.Width;
      foreach (ItemRectangle r in m_ItemRects)
        width = Math.Max(width, r.m_r.Right);
      Size size = new Size(width, toolbar.Height + tabs);
      // Filling a dock bar's content, the content takes the size.
      if (DockStyle.Fill == Dock && null != Parent)
        Parent.ClientSize = size;
      else
        ClientSize = size;
      RecalcLayout(true);
    }

    /// <summary>Sidebar 1 shows the group a group item names as its sidebar group (nothing when it names none).</summary>
    public static void SetSidebars(ToolBarGroupItem groupItem, ToolBarGroupDockBar sidebar, Guid idSidebarGroup)
    {
      if (null == groupItem || null == sidebar || null == sidebar.GroupControl || null == groupItem.File)
        return;
      sidebar.GroupControl.EmbeddedToolBarGroup = groupItem.File.ToolBarGroups.ItemFrom(idSidebarGroup);
    }

    public void ShowContextMenu(ContextMenuStrip menu, Rectangle rScreen, bool bAtCursor)
    {
      menu.Show(bAtCursor ? rScreen.Location : new Point(rScreen.Left, rScreen.Bottom));
    }

    protected override void OnSizeChanged(EventArgs e)
    {
      base.OnSizeChanged(e);
      RecalcLayout(true, false);
    }

    protected override void OnMouseUp(MouseEventArgs e)
    {
      base.OnMouseUp(e);
      int index = ItemIndexFromPoint(e.Location);
      if (MouseButtons.Left == e.Button && index >= 0 && null != m_Group)
        m_Group.ActiveGroupItem = m_Group.ItemFrom(index).ID;
    }

    protected override void OnPaint(PaintEventArgs e)
    {
      base.OnPaint(e);
      if (null == m_Group)
        return;
      for (int i = 0; i < m_ItemRects.Count; i++)
      {
        Rectangle r = m_ItemRects[i].m_r;
        if (r.IsEmpty)
          continue;
        ToolBarGroupItem item = m_Group.ItemFrom(i);
        bool active = null != item && item.ID == m_Group.ActiveGroupItem;
        e.Graphics.FillRectangle(active ? SystemBrushes.ControlLightLight : SystemBrushes.Control, r);
        e.Graphics.DrawRectangle(SystemPens.ControlDark, r.X, r.Y, r.Width - 1, r.Height - 1);
        TextRenderer.DrawText(e.Graphics, null == item ? string.Empty : item.DisplayString, Font, r, ForeColor, MeasureTextFormatFlags | TextFormatFlags.HorizontalCenter);
      }
    }
  }
}
