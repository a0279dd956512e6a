/*
 * Draws and edits a row of top-level menu headers for one RUI file, with each header's submenu
 * shown in a child SubMenuEditorUserControl placed under it. LoadRuiFile builds the header list
 * from Rhino's main menus, then adds any of the file's menus not among them, then adds a "click
 * here to create" header. RecalcLayout then sizes every header from its measured text. Mouse,
 * keyboard, context-menu and drag-drop handlers reorder, add, rename and delete headers, track the
 * hot and selected headers by ID, and set IsModified. ApplyChanges writes the result back: the
 * file's headers replace RuiFile.Menus, and items placed under Rhino's own menus become
 * ExtendRhinoMenus entries. The rename text box commits its text whenever it is hidden, so every
 * edit path that hides it also commits it.
 */
using Rhino;
using Rhino.Runtime;
using Rhino.UI;
using Rhino.UI.Controls;
using Rhino.UI.Controls.Drawing;
using Rhino.UI.Controls.Internal;
using Rhino.UI.Help;
using HelpComponent = RhinoWindows.Forms.Help.HelpComponent;
using RhinoXmlUiDotNet.Properties;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Toolbars;
using Message = System.Windows.Forms.Message;
using Menu = Rhino.UI.Menu;
using MenuItem = Rhino.UI.MenuItem;

namespace RhinoXmlUiDotNet.Menu_Editor
{
  /// <summary>
  /// Custom-painted header bar; each header is an EditMenuItem whose Rect is both its drawing area
  /// and its hit-test area.
  /// </summary>
  internal sealed class MenuEditorUserControl : UserControl
  {
    // control layout
    Point m_MouseDownPoint = Point.Empty;
    /// <summary>
    /// Set by a left press and cleared on release, leave or drag end; a drag can only start while
    /// it is true.
    /// </summary>
    bool m_bLeftMouseDown;
    /// <summary>
    /// Replaced in the constructor by the text box height plus 4.
    /// </summary>
    int m_iMenuBarHeight = 20;

    /// <summary>
    /// List order is display order. Insert, delete and drop move entries in this list and then call
    /// RecalcLayout to give them new Rects.
    /// </summary>
    readonly List<EditMenuItem> m_EditMenuItems = new List<EditMenuItem>();

    /// <summary>
    /// Headers are tracked by ID and looked up with ItemFromID; Guid.Empty means no header.
    /// </summary>
    Guid m_idHotItem = Guid.Empty;
    Guid m_idSelectedItem = Guid.Empty;
    /// <summary>
    /// ID of the header added at the end of LoadRuiFile, which new headers are inserted in front
    /// of.
    /// </summary>
    Guid m_idClickHereToCreate = Guid.Empty;
    /// <summary>
    /// Header being renamed in textBoxMenu; null when no rename is pending.
    /// </summary>
    EditMenuItem m_TextBoxItem;

    RuiFile m_RuiFile;
    MIROZO.UI.MRuiCreateMenu m_RhinoMenus;
    HelpComponent m_HelpComponent;
    readonly InitializeFormOrUserControlComponent m_InitializeFormOrUserControlComponent;

    IContainer components;
    TextBox textBoxMenu;
    ContextMenuStrip contextMenuStripEdit;
    ToolStripMenuItem toolStripMenuItemInsert;
    ToolStripSeparator toolStripSeparator1;
    ToolStripMenuItem toolStripMenuItemDelete;

    public delegate void SubMenuSelectedItemChangedEvent(SubMenuEditorUserControl sender,EditMenuItem selected);

    public MenuEditorUserControl()
    {
      // All drawing happens in OnPaintBackground and OnPaint, double-buffered, and ResizeRedraw
      // repaints the bar when the width changes.
      SetStyle(
        ControlStyles.UserPaint |
        ControlStyles.ResizeRedraw |
        ControlStyles.AllPaintingInWmPaint |
        ControlStyles.OptimizedDoubleBuffer, true);

      InitializeComponent();
      // Makes sure a container exists for the components created next, which Dispose releases with
      // it.
      components = components ?? new Container();
      m_InitializeFormOrUserControlComponent = new InitializeFormOrUserControlComponent(components, this);
      m_HelpComponent = HelpComponent.New(this, "IDH_MENU_EDITOR", true, components);

      // Bar height follows the text box height so the rename box fits inside a header; the 4 px
      // matches the 2 px inset on each side used by RecalcLayout.
      m_iMenuBarHeight = textBoxMenu.Height + 4;
      // The box is shown only while a header is being renamed.
      textBoxMenu.Visible = false;
    }

    protected override void Dispose(bool disposing)
    {
      if (disposing && (components != null))
        components.Dispose();

      // Drops the rename target before the items are disposed.
      m_TextBoxItem = null;
      foreach (EditMenuItem item in m_EditMenuItems)
      {
        item.Dispose();
      }

      m_EditMenuItems.Clear();


      base.Dispose(disposing);
    }

    /// <summary>
    /// Resets all IDs, has RuiManager fill m_RhinoMenus with Rhino's main menus, and adds a header
    /// for each menu EditMenuItem.IncludeInBrowser accepts. It then adds the file's menus that none
    /// of those matched, and finally the add header. Ends unmodified.
    /// </summary>
    public void LoadRuiFile(RuiFile ruiFile)
    {
      m_RuiFile = ruiFile;
      m_EditMenuItems.Clear();
      m_idClickHereToCreate = Guid.Empty;
      m_idSelectedItem = Guid.Empty;
      m_idHotItem = Guid.Empty;

      m_RhinoMenus = new MIROZO.UI.MRuiCreateMenu();
      if (m_RhinoMenus != null)
        ToolbarsPlugIn.ThePlugIn.RuiManager.GetRhinoMainMenus(ref m_RhinoMenus);

      if (RhinoMenus != null && RhinoMenus.m_MenuItems != null && ruiFile != null)
      {
        // Collects, by ID, the file's menus that were found among Rhino's menus; the second loop
        // adds a header for every file menu missing from it.
        Dictionary<Guid, Menu> dict = new Dictionary<Guid, Menu>();

        int i;
        for (i = 0; i < RhinoMenus.m_MenuItems.Count; i++)
        {
          MIROZO.UI.MRuiCreateMenu menu = RhinoMenus.m_MenuItems[i];
          if (EditMenuItem.IncludeInBrowser(menu, ruiFile.ID))
          {
            // Only menus whose file ID is this file are looked up in ruiFile.Menus.
            if (menu.m_idFile == ruiFile.ID)
            {
              Menu m = ruiFile.Menus.ItemFrom(menu.m_idMenu);
              if (m != null)
                dict.Add(m.ID, m);
            }

            // Every accepted menu becomes a header, whether it belongs to this file or not.
            EditMenuItem child = new EditMenuItem(null, this, RuiFile.ID, menu, false);

            // A submenu control is made only when the menu has an item list. It starts hidden and
            // is added to Controls so it draws below the bar once its header is selected.
            if (menu.m_MenuItems != null)
            {
              child.SubMenu = new SubMenuEditorUserControl();
              child.SubMenu.Parent = this;
              child.SubMenu.Visible = false;
              Controls.Add(child.SubMenu);
              child.SubMenu.LoadMenu(RuiFile, child, menu);
            }

            m_EditMenuItems.Add(child);
          }
        }

        // When every file menu was already matched, the scan is skipped.
        if (dict.Count < RuiFile.Menus.Count)
        {
          for (i = 0; i < RuiFile.Menus.Count; i++)
          {
            if (!dict.ContainsKey(RuiFile.Menus[i].ID))
            {
              // this is a rui menu that is hidden from Rhino so we won't see it.
              MIROZO.UI.MRuiCreateMenu menu = RuiFile.Menus[i].NewRuiCreateMenu();
              EditMenuItem child = new EditMenuItem(null, this, RuiFile == null ? Guid.Empty : RuiFile.ID, menu, false);
              if (menu.m_MenuItems != null)
              {
                child.SubMenu = new SubMenuEditorUserControl();
                child.SubMenu.Parent = this;
                child.SubMenu.Visible = false;
                Controls.Add(child.SubMenu);
                child.SubMenu.LoadMenu(RuiFile, child, menu);
              }
              m_EditMenuItems.Add(child);
            }
          }
        }
      }

      // The add header has an empty file ID and no menu. Its submenu is loaded from a fresh custom
      // menu of type 6 with the final flag set.
      EditMenuItem addItem = new EditMenuItem(null, this, Guid.Empty, null, false);
      addItem.SubMenu = new SubMenuEditorUserControl();
      addItem.SubMenu.Parent = this;

      addItem.SubMenu.Visible = false;
      Controls.Add(addItem.SubMenu);
      MIROZO.UI.MRuiCreateMenu addItemRuiCreateMenu = new MIROZO.UI.MRuiCreateMenu();
      if (ruiFile != null)
        addItemRuiCreateMenu.m_idFile = ruiFile.ID;
      addItemRuiCreateMenu.m_iCustomMenuType = 6;
      addItem.SubMenu.LoadMenu(RuiFile, addItem, addItemRuiCreateMenu, true);

      // With no other headers it becomes the only entry; otherwise it goes in front of the current
      // last header, e.g. A,B,C becomes A,B,add,C.
      if (m_EditMenuItems.Count < 1)
        m_EditMenuItems.Add(addItem);
      else
        m_EditMenuItems.Insert(m_EditMenuItems.Count - 1, addItem);

      m_idClickHereToCreate = addItem.ID; // empty rectangle to click to create new sub menu

      // Selects the first header; RecalcLayout then shows that header's submenu because its ID
      // matches.
      if (m_EditMenuItems.Count > 0)
        m_idSelectedItem = m_EditMenuItems[0].ID;

      RecalcLayout();
      // A fresh load counts as unmodified, so ApplyChanges does nothing until an edit sets the
      // flag.
      IsModified = false;
    }

    /// <summary>
    /// Lays headers left to right in the bar, each as wide as its measured text rounded plus 8 px.
    /// Example: a 20 px bar inflated by -2 gives Y=2 and height 16; texts measuring 30.4 and 41.6
    /// px give widths 38 and 50, at X=2 and X=40.
    /// </summary>
    void RecalcLayout()
    {
      Rectangle rc = ClientRectangle;
      rc.Height = MenuBarHeight;
      rc.Inflate(-2, -2);

      if (m_EditMenuItems.Count > 0)
      {
        using (Graphics dc = CreateGraphics())
        {
          System.Drawing.Text.TextRenderingHint render = dc.TextRenderingHint;
          // Measures with the same hint PaintNotInDesignMode draws with, so widths match the drawn
          // text; the old hint is restored afterwards.
          dc.TextRenderingHint = System.Drawing.Text.TextRenderingHint.ClearTypeGridFit;

          for (int i = 0; i < m_EditMenuItems.Count; i++)
          {
            EditMenuItem item = m_EditMenuItems[i];

            rc.Width = (int)Math.Round(dc.MeasureString(item.MenuItemTextString, Font).Width) + 8;

            item.Rect = rc;

            if (item.SubMenu != null)
            {
              // Gives the submenu the position of its header.
              item.SubMenu.MenuHeaderRectangle = rc;
              // Only the selected header's submenu is moved and shown here, 2 px below its header;
              // hiding the previous one is left to SelectMenuItem.
              if (item.ID == m_idSelectedItem)
              {
                item.SubMenu.Location = new Point(item.Rect.Left, item.Rect.Bottom + 2);
                item.SubMenu.Visible = true;
              }
            }
            rc.X += rc.Width;
          }
          dc.TextRenderingHint = render;
        }
      }
    }

    /// <summary>
    /// Clears the whole control, fills the bar strip with the window color, and draws a line under
    /// the bar and one along the bottom edge.
    /// </summary>
    protected override void OnPaintBackground(PaintEventArgs e)
    {
      Rectangle rc = ClientRectangle;

      e.Graphics.Clear(DesignMode ? SystemColors.ControlDark : BackColor);

      rc.Height = MenuBarHeight;
      e.Graphics.FillRectangle(SystemBrushes.Window, rc);

      rc = ClientRectangle;
      // Width and height are reduced by 1 so Right and Bottom land on the last pixel inside the
      // control.
      rc.Width -= 1;
      rc.Height -= 1;
      e.Graphics.DrawLine(SystemPens.ControlText, rc.Left, ClientRectangle.Top + MenuBarHeight, rc.Right, ClientRectangle.Top + MenuBarHeight);
      e.Graphics.DrawLine(SystemPens.ControlText, rc.Left, rc.Bottom, rc.Right, rc.Bottom);

      // Marks the control when it is hosted outside Rhino, such as in a designer.
      if (!HostUtils.RunningInRhino)
      {
        e.Graphics.DrawString("In DesignMode - " + typeof(MenuEditorUserControl), Font, Brushes.Red, 2, 2);
      }
    }

    protected override void OnPaint(PaintEventArgs e)
    {
      if (DesignMode)
        PaintInDesignMode(e);
      else
        PaintNotInDesignMode(e);
    }

    void PaintInDesignMode(PaintEventArgs e)
    {
      e.Graphics.DrawString("MenuEditor.OnPaint.InDesignMode", Font, Brushes.Red, 2, 50);
    }

    /// <summary>
    /// Draws each header's text centred in its Rect inset by 2 px, on one line with an ellipsis if
    /// too long. A hot header gets a ControlDark box, which wins over the selected header's
    /// MenuText box. The selected header also gets a frame on its left, top and right, one pixel
    /// taller than its Rect and open at the bottom toward its submenu.
    /// </summary>
    void PaintNotInDesignMode(PaintEventArgs e)
    {
      Rectangle rc;

      // Exceptions are reported instead of being thrown out of painting.
      try
      {
        if (m_EditMenuItems.Count > 0)
        {
          Font f = Font ?? SystemFonts.DefaultFont;
          using (StringFormat sf = new StringFormat())
          {
            sf.Alignment = StringAlignment.Center;
            sf.LineAlignment = StringAlignment.Center;
            sf.FormatFlags = StringFormatFlags.NoWrap;
            sf.Trimming = StringTrimming.EllipsisCharacter;

            e.Graphics.TextRenderingHint = System.Drawing.Text.TextRenderingHint.ClearTypeGridFit;

            for (int i = 0; i < m_EditMenuItems.Count; i++)
            {
              EditMenuItem item = m_EditMenuItems[i];

              bool hot = item.ID == m_idHotItem;
              rc = item.Rect;
              rc.Inflate(-2, -2);
              if ((hot || item.ID == m_idSelectedItem))
              {
                e.Graphics.DrawRectangle(hot ? SystemPens.ControlDark : SystemPens.MenuText, rc);
              }

              e.Graphics.DrawString(item.MenuItemTextString, f, item.MenuItemTextBrush, rc, sf);

              if (m_idSelectedItem == item.ID)
              {
                Pen pen = SystemPens.WindowFrame;
                rc = item.Rect;
                rc.Height += 1;

                e.Graphics.DrawLine(pen, rc.Left, rc.Bottom, rc.Left, rc.Top);
                e.Graphics.DrawLine(pen, rc.Left, rc.Top, rc.Right, rc.Top);
                e.Graphics.DrawLine(pen, rc.Right, rc.Top, rc.Right, rc.Bottom);
              }
            }
          }
        }
        e.Graphics.DrawLine(SystemPens.ControlText, ClientRectangle.Left, ClientRectangle.Bottom - 1, ClientRectangle.Right, ClientRectangle.Bottom - 1);
      }
      catch (Exception exception)
      {
        HostUtils.ExceptionReport(exception);
      }

    }

    /// <summary>
    /// Updates the hot header and repaints only when it changes. While the left button is down, a
    /// drag starts once the pointer is more than RuiSettings.ToolBarGroupDragTol from the press
    /// point over a header from this file; the dragged item is the header under the pointer now.
    /// </summary>
    protected override void OnMouseMove(MouseEventArgs e)
    {
      base.OnMouseMove(e);

      Guid id = ItemIDFromPoint(e.Location);
      if (id != m_idHotItem)
      {
        m_idHotItem = id;
        Refresh();
      }

      EditMenuItem item = ItemFromID(id);
      if (m_bLeftMouseDown && item != null && item.IsFromEditRuiFile)
      {
        int distanceMoved = RhUiUtils.Distance(e.Location, m_MouseDownPoint);

        if (distanceMoved > RuiSettings.ToolBarGroupDragTol)
        {
          DoDragDrop(item);
        }
      }
    }

    /// <summary>
    /// Leaving the control cancels a pending drag and clears the hot highlight.
    /// </summary>
    protected override void OnMouseLeave(EventArgs e)
    {
      base.OnMouseLeave(e);

      m_bLeftMouseDown = false;

      if (m_idHotItem != Guid.Empty)
      {
        m_idHotItem = Guid.Empty;
        Refresh();
      }
    }

    protected override void OnMouseUp(MouseEventArgs e)
    {
      base.OnMouseUp(e);
      if (e.Button == MouseButtons.Left)
        m_bLeftMouseDown = false;
    }

    /// <summary>
    /// Left or right press selects the header under the point. Pressing on empty bar space gives
    /// Guid.Empty, which SelectMenuItem ignores, so the selection stays. A left press on the
    /// already selected editable header opens the rename box.
    /// </summary>
    protected override void OnMouseDown(MouseEventArgs e)
    {
      base.OnMouseDown(e);

      if (e.Button == MouseButtons.Left)
      {
        m_bLeftMouseDown = true;
        m_MouseDownPoint = e.Location;
      }

      if (e.Button == MouseButtons.Left || e.Button == MouseButtons.Right)
      {
        bool rightClk = false;
        Guid id = ItemIDFromPoint(e.Location);
        if (m_idSelectedItem != id)
        {
          // select a new item
          SelectMenuItem(id);
          // A right press that changes the selection also opens the context menu.
          if (id != Guid.Empty && e.Button == MouseButtons.Right)
            rightClk = true;
        }
        else if (e.Button == MouseButtons.Left && m_idSelectedItem == id && CanEditLabel(SelectedMenuItem))
        {
          // click on an already selected item
          ShowMenuTextBox(SelectedMenuItem);
        }
        else if (e.Button == MouseButtons.Right && id != Guid.Empty)
        {
          rightClk = true;
        }

        // The context menu is shown only for file headers other than the add header.
        if (rightClk)
        {
          EditMenuItem emi = SelectedMenuItem;
          if (emi != null && emi.IsFromEditRuiFile && !emi.IsAddItem)
          {
            contextMenuStripEdit.Show(PointToScreen(e.Location));
          }
        }

      }

      if (SelectedMenuItem == null && textBoxMenu.Visible)
        textBoxMenu.Visible = false;

      // Takes focus so ProcessCmdKey and the KeyDown handler receive the keys that follow.
      Focus();
    }

    /// <summary>
    /// Ignores Guid.Empty and the current ID, so it never clears the selection. Hides the old
    /// submenu, shows the new one 2 px under its header, and repaints.
    /// </summary>
    void SelectMenuItem(Guid idSelect)
    {
      if (idSelect != m_idSelectedItem && idSelect != Guid.Empty)
      {
        // Hiding the box raises VisibleChanged, which commits any pending rename before the
        // selection moves.
        textBoxMenu.Visible = false;
        EditMenuItem item = ItemFromID(m_idSelectedItem);
        if (item != null && item.SubMenu != null && item.SubMenu.Visible)
        {
          item.SubMenu.Visible = false;
        }

        item = ItemFromID(idSelect);
        // An ID not in the list leaves no header selected.
        m_idSelectedItem = item == null ? Guid.Empty : item.ID;
        if (item != null && item.SubMenu != null)
        {
          item.SubMenu.Location = new Point(item.Rect.Left, item.Rect.Bottom + 2);
          item.SubMenu.Visible = true;
        }

        Refresh();
      }
    }

    protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
    {
      // Arrow navigation uses the selected header only when it has a submenu; otherwise item is
      // null.
      EditMenuItem item = SelectedMenuItem;
      if (item != null && item.SubMenu == null)
        item = null;
      switch (keyData)
      {
        case Keys.Escape:
          if (textBoxMenu.Visible)
          {
            // Sends Escape through the same cancel path as the box's own KeyDown handler.
            textBoxSubMenu_KeyDown(textBoxMenu, new KeyEventArgs(keyData));
            return true;
          }
          break;
        case Keys.Delete:
          // Delete removes the selected header if it belongs to the file; while the rename box is
          // open the key is left to the box.
          if (textBoxMenu.Visible)
            break;
          toolStripMenuItemDelete_Click(this, EventArgs.Empty);
          return true;

        // Down and Page Down move focus into the submenu and select its first entry.
        case Keys.Down:
        case Keys.Next:
          if (item != null)
          {
            item.SubMenu.Select();
            EditMenuItem child = item.SubMenu.ItemFromIndex(0);
            item.SubMenu.SelectMenuItem(child == null ? Guid.Empty : child.ID);
            item.SubMenu.Refresh();
            Refresh();
            return true;
          }
          break;

        // Right moves to the next header and stays on the last; Focus brings keyboard focus back
        // from the submenu.
        case Keys.Right:
          if (!textBoxMenu.Visible && ((item != null && item.SubMenu.Focused) || Focused) && item != null)
          {
            int index = ItemIndexFromID(item.ID);
            if (index < (m_EditMenuItems.Count - 1))
            {
              SelectMenuItem(m_EditMenuItems[index + 1].ID);
              Refresh();
            }
            Focus();
            return true;
          }
          break;

        case Keys.Left:
          if (!textBoxMenu.Visible && ((item != null && item.SubMenu.Focused) || Focused))
          {
            // With no usable item the index is -1, so nothing moves, but the key is still
            // consumed.
            int index = item == null ? -1 : ItemIndexFromID(item.ID);
            if (index > 0)
            {
              SelectMenuItem(m_EditMenuItems[index - 1].ID);
              Refresh();
            }
            Focus();
            return true;
          }
          break;

      }

      return base.ProcessCmdKey(ref msg, keyData);
    }

#region Menu header item editing

    /// <summary>
    /// Only headers from this file and the add header can be renamed.
    /// </summary>
    bool CanEditLabel(EditMenuItem emi)
    {
      return emi != null && (emi.IsFromEditRuiFile || emi.IsAddItem);
    }

    /// <summary>
    /// Lays the box over the header inset by 2 px. For the add header it starts empty, so the typed
    /// text becomes a new menu's name; otherwise the current text is selected so typing replaces
    /// it.
    /// </summary>
    void ShowMenuTextBox(EditMenuItem item)
    {
      if (CanEditLabel(item))
      {
        Rectangle rc = item.Rect;
        rc.Inflate(-2, -2);

        m_TextBoxItem = item;

        textBoxMenu.Text = m_TextBoxItem.IsAddItem ? string.Empty : item.MenuItemTextString;
        textBoxMenu.Location = rc.Location;
        textBoxMenu.Width = rc.Width + 1;
        textBoxMenu.Height = rc.Height + 1;
        textBoxMenu.SelectAll();
        textBoxMenu.Visible = true;
        textBoxMenu.Select();
        textBoxMenu.Focus();
      }
    }

    /// <summary>
    /// Commits the trimmed box text and returns whether anything changed. For the add header,
    /// non-empty text creates a new custom submenu header with a new menu ID. For other headers,
    /// non-empty text that differs from the current label renames them; the comparison is
    /// case-sensitive. Empty, whitespace-only or unchanged text returns false.
    /// </summary>
    bool TextBoxMenuTextToEditItem()
    {
      if (CanEditLabel(m_TextBoxItem))
      {
        string sTxt = textBoxMenu.Text.Trim();
        if (!string.IsNullOrEmpty(sTxt) && m_TextBoxItem.IsAddItem)
        {
          MIROZO.UI.MRuiCreateMenu menu = new MIROZO.UI.MRuiCreateMenu();

          menu.m_idFile = RuiFile.ID;
          menu.m_idMenu = Guid.NewGuid();
          menu.m_idMenuItem = Guid.Empty;
          menu.m_sMenuString = sTxt;
          menu.m_iCustomMenuType = 6; // must be a custom sub menu type

          EditMenuItem child = new EditMenuItem(null, this, RuiFile.ID, menu, true);

          child.SubMenu = new SubMenuEditorUserControl();
          child.SubMenu.Parent = this;
          child.SubMenu.Visible = false;
          Controls.Add(child.SubMenu);
          child.SubMenu.LoadMenu(RuiFile, child, menu);

          // The new header goes where the add header is, pushing it one place right; if the add
          // header is not found, the new one is appended.
          int index = ItemIndexFromID(m_idClickHereToCreate);

          if (index < 0 || index >= m_EditMenuItems.Count)
            m_EditMenuItems.Add(child);
          else
            m_EditMenuItems.Insert(index, child);

          IsModified = true;
          // Cleared before SelectMenuItem hides the box, so the VisibleChanged commit that follows
          // finds no target and cannot create a second header.
          m_TextBoxItem = null;
          RecalcLayout();
          SelectMenuItem(child.ID);

          return true;
        }

        if (!string.IsNullOrEmpty(sTxt) && string.Compare(sTxt, m_TextBoxItem.MenuItemTextString, false) != 0)
        {
          IsModified = true;
          m_TextBoxItem.IsModified = true;
          m_TextBoxItem.MenuItemTextString = sTxt;
          RecalcLayout();
          SelectMenuItem(m_TextBoxItem.ID);
          return true;
        }

      }
      return false;
    }

    /// <summary>
    /// Any hide, whether by selection change, focus loss, drag or Return, commits the text, then
    /// resets the box.
    /// </summary>
    void textBoxSubMenu_VisibleChanged(object sender, EventArgs e)
    {
      if (!textBoxMenu.Visible)
      {
        TextBoxMenuTextToEditItem();
        textBoxMenu.Text = string.Empty;
        m_TextBoxItem = null;
      }
    }

    void textBoxSubMenu_KeyDown(object sender, KeyEventArgs e)
    {
      if (e.KeyCode == Keys.Return)
      {
        // Keeps the Return key from reaching the box as input.
        e.SuppressKeyPress = true;

        // When nothing was committed the box stays open.
        if (TextBoxMenuTextToEditItem())
        {
          m_TextBoxItem = null;
          textBoxMenu.Text = string.Empty;
          textBoxMenu.Visible = false;
          Focus();
        }
      }
      else if (e.KeyCode == Keys.Escape)
      {
        e.SuppressKeyPress = true;
        // Clearing the target before hiding makes the VisibleChanged commit do nothing, so Escape
        // discards the text.
        m_TextBoxItem = null;
        textBoxMenu.Text = string.Empty;
        textBoxMenu.Visible = false;
        Refresh();
        Focus();
      }
    }

    /// <summary>
    /// Leaving the box hides it and so commits its text.
    /// </summary>
    void textBoxSubMenu_Leave(object sender, EventArgs e)
    {
      if (textBoxMenu.Visible)
      {
        textBoxMenu.Visible = false;
      }
    }

#endregion

    /// <summary>
    /// Set by every edit path; ApplyChanges returns at once while it is false.
    /// </summary>
    public bool IsModified { get; set; }

    public int MenuBarHeight { get { return m_iMenuBarHeight; } }

    public RuiFile RuiFile { get { return m_RuiFile; } }
    MIROZO.UI.MRuiCreateMenu RhinoMenus { get { return m_RhinoMenus; } }

    /// <summary>
    /// Looked up on every read; null when nothing is selected or the ID is no longer in the list.
    /// </summary>
    public EditMenuItem SelectedMenuItem { get { return ItemFromID(m_idSelectedItem); } }

    [Browsable(false)]
    public EditMenuItem ItemFromPoint(Point pt)
    {
      int i = ItemIndexFromPoint(pt);
      if (i >= 0)
        return m_EditMenuItems[i];
      return null;
    }

    [Browsable(false)]
    public Guid ItemIDFromPoint(Point pt)
    {
      EditMenuItem item = ItemFromPoint(pt);
      if (item == null)
        return Guid.Empty;
      return item.ID;
    }

    /// <summary>
    /// Returns the first header whose Rect contains the point; Rects are only current after
    /// RecalcLayout.
    /// </summary>
    [Browsable(false)]
    public int ItemIndexFromPoint(Point pt)
    {
      for (int i = 0; i < m_EditMenuItems.Count; i++)
      {
        if (m_EditMenuItems[i].Rect.Contains(pt))
          return i;
      }
      return -1;
    }

    [Browsable(false)]
    public EditMenuItem ItemFromIndex(int i)
    {
      if (i >= 0 && i < m_EditMenuItems.Count)
        return m_EditMenuItems[i];
      return null;
    }

    [Browsable(false)]
    public EditMenuItem ItemFromID(Guid id)
    {
      for (int i = 0; i < m_EditMenuItems.Count; i++)
      {
        if (m_EditMenuItems[i].ID == id)
          return m_EditMenuItems[i];
      }
      return null;
    }

    [Browsable(false)]
    public int ItemIndexFromID(Guid id)
    {
      for (int i = 0; i < m_EditMenuItems.Count; i++)
      {
        if (m_EditMenuItems[i].ID == id)
          return i;
      }
      return -1;
    }

    /// <summary>
    /// Space opens the rename box for an editable selected header. Every key is logged to the
    /// command line with the tick count.
    /// </summary>
    void MenuEditorUserControl_KeyDown(object sender, KeyEventArgs e)
    {
      RhinoApp.WriteLine(Environment.TickCount + "....MenuEditorUserControl_KeyDown::" + e.KeyCode);
      if (e.KeyCode == Keys.Space && !textBoxMenu.Visible && CanEditLabel(SelectedMenuItem))
      {
        ShowMenuTextBox(SelectedMenuItem);
      }
    }

    /// <summary>
    /// Raised by the submenus through FireSubMenuSelectedItemChangedEvent, with the submenu as
    /// sender.
    /// </summary>
    public event SubMenuSelectedItemChangedEvent SubMenuSelectedItemChanged;
    internal void FireSubMenuSelectedItemChangedEvent(SubMenuEditorUserControl sender, EditMenuItem selected)
    {
      if (SubMenuSelectedItemChanged != null)
      {
        SubMenuSelectedItemChanged(sender, selected);
      }
    }

    void contextMenuStripEdit_Opening(object sender, CancelEventArgs e)
    {
      EditMenuItem emi = SelectedMenuItem;
      // Insert and Delete are enabled only for a selected header from this file that is not the
      // add header.
      bool b = emi != null && emi.IsFromEditRuiFile && !emi.IsAddItem;
      toolStripMenuItemDelete.Enabled = b;
      toolStripMenuItemInsert.Enabled = b;
    }

    /// <summary>
    /// Creates a custom submenu header with a localized default name and places it at the selected
    /// header's index, just before it. It then selects the new header and opens the rename box on
    /// it.
    /// </summary>
    void toolStripMenuItemInsert_Click(object sender, EventArgs e)
    {
      EditMenuItem emi = SelectedMenuItem;

      if (emi != null && emi.IsFromEditRuiFile && !emi.IsAddItem)
      {
        int index = ItemIndexFromID(emi.ID);

        MIROZO.UI.MRuiCreateMenu menu = new MIROZO.UI.MRuiCreateMenu();

        menu.m_idFile = RuiFile.ID;
        menu.m_idMenu = Guid.NewGuid();
        menu.m_idMenuItem = Guid.Empty;
        menu.m_iCustomMenuType = 6; // must be a custom sub menu type
        menu.m_sMenuString = Localization.LocalizeString("Inserted Menu", 300);

        EditMenuItem child = new EditMenuItem(null, this, RuiFile.ID, menu, true);

        child.SubMenu = new SubMenuEditorUserControl();
        child.SubMenu.Parent = this;
        child.SubMenu.Visible = false;
        Controls.Add(child.SubMenu);
        child.SubMenu.LoadMenu(RuiFile, child, menu);

        if (index < 0)
          ItemIndexFromID(m_idClickHereToCreate);

        if (index < 0 || index >= m_EditMenuItems.Count)
          m_EditMenuItems.Add(child);
        else
          m_EditMenuItems.Insert(index, child);


        IsModified = true;
        RecalcLayout();
        SelectMenuItem(child.ID);

        // The rename box opens only if the selection actually moved to the new header.
        if (m_idSelectedItem == child.ID)
          ShowMenuTextBox(SelectedMenuItem);

        Refresh();
      }
    }

    /// <summary>
    /// Removes the selected header if it is from this file, then selects the header now at the same
    /// index. Example: deleting index 2 of 4 selects the former index 3; deleting index 3 of 4
    /// gives Min(2, 3) = 2, the new last entry.
    /// </summary>
    void toolStripMenuItemDelete_Click(object sender, EventArgs e)
    {
      int index = ItemIndexFromID(m_idSelectedItem);

      if (index >= 0)
      {
        EditMenuItem child = m_EditMenuItems[index];

        if (child.IsFromEditRuiFile)
        {
          // A visible submenu belongs to the selected header being deleted, so it is taken out of
          // Controls and hidden.
          if (child.SubMenu != null && child.SubMenu.Visible)
          {
            if (Controls.Contains(child.SubMenu))
              Controls.Remove(child.SubMenu);
            child.SubMenu.Visible = false;
          }

          m_EditMenuItems.RemoveAt(index);
          index = Math.Min(m_EditMenuItems.Count - 1, index);

          if (m_EditMenuItems.Count < 1 || index < 0)
            m_idSelectedItem = Guid.Empty;
          else if (index >= 0 || index < m_EditMenuItems.Count)
            m_idSelectedItem = m_EditMenuItems[index].ID;
          else
            m_idSelectedItem = Guid.Empty;

          RecalcLayout();

          IsModified = true;
          Refresh();
        }
      }
    }

    /// <summary>
    /// Two independent try blocks: a failure writing the file's menus is reported and the
    /// Rhino-menu extensions are still rebuilt. Returns true on every path.
    /// </summary>
    public bool ApplyChanges()
    {
      if (RuiFile == null || !IsModified)
        return true;

      List<Menu> rhUiMenus = new List<Menu>();
      // Filled by the submenus with items as consecutive pairs, the parent at an even index and
      // the child after it.
      List<EditMenuItem> rhineMenuItems = new List<EditMenuItem>();

      try
      {
        int i;

        // header
        for (i = 0; i < m_EditMenuItems.Count; i++)
        {
          if (m_EditMenuItems[i].IsFromEditRuiFile)
          {
            Menu m = m_EditMenuItems[i].SubMenu.NewRhinoUiMenu();
            if (m != null)
              rhUiMenus.Add(m);
          }
          else
          {
            if (m_EditMenuItems[i].SubMenu != null)
            {
              m_EditMenuItems[i].SubMenu.BuildListOfItemsToAddToRhinoMenus(m_EditMenuItems[i], ref rhineMenuItems);
            }
          }
        }

        // Deletes every file menu, then adds them back from the headers in display order. The
        // file's menu order then follows the bar, and deleted headers drop out. Each re-added menu
        // gets CreateMenu.
        while (RuiFile.Menus.Count > 0)
          RuiFile.Menus.DeleteItem(0);

        foreach (Menu uiMenu in rhUiMenus)
        {
          Menu m = RuiFile.Menus.ItemFrom(RuiFile.Menus.AddItem(uiMenu));

          if (m != null)
            m.CreateMenu();
        }
      }
      catch (Exception e)
      {
        HostUtils.ExceptionReport(e);
      }

      try
      {
        List<MenuItem> lstRhineMenuItems = new List<MenuItem>();
        Dictionary<string, string> dictLocale = null;

        Utilities.LocaleToEnglistMenuDictionary();

        // Walks the pairs by stepping 2 from index 1; e.g. [p0, c0, p1, c1] visits i = 1 and i =
        // 3.
        for (int i = 1; i < rhineMenuItems.Count; i += 2)
        {
          // The locale-to-English dictionary is loaded once, on the first pair, when the language
          // is not 1033 (English, United States); otherwise dictLocale stays null and names are
          // used as they are.
          if (i == 1 && RuiSettings.LanguageIdentifier != 1033)
          {
            dictLocale = Utilities.LocaleToEnglistMenuDictionary();
          }

          EditMenuItem child = rhineMenuItems[i];

          string name = child.PathString;
          EditMenuItem parent = rhineMenuItems[i - 1];

          bool finalItem = false;
          EditMenuItem separatorParent = null;
          // When the parent is a separator, scans its submenu from the top down to that separator
          // and keeps the last non-separator Rhino item above it as the anchor.
          if (parent != null && parent.IsSeparator && parent.Owner != null && parent.Owner is SubMenuEditorUserControl)
          {
            // the previous item is a separator, so look for the last Rhino item above it
            SubMenuEditorUserControl subMenu = parent.Owner as SubMenuEditorUserControl;
            EditMenuItem sibling;
            for (int j = 0; null != (sibling = subMenu.ItemFromIndex(j)); j++)
            {
              if (!sibling.IsSeparator && sibling.IsRhinoItem)
                separatorParent = sibling;
              if (sibling == parent)
                break;
            }
          }

          string s;
          // A separator with no Rhino item above it is treated as no parent, making the child a
          // top item.
          if (parent != null && parent.IsSeparator && separatorParent == null)
            parent = null;

          // Builds the extension path name::s. No parent gives s = "$top_item$". A parent with a
          // menu gives its menu string, or anchor::$separator_item$ below a separator. Example:
          // child path "File" under parent "Save" gives "File::Save".
          if (parent == null)
          {
            if (dictLocale != null && dictLocale.ContainsKey(name))
              name = dictLocale[name];
            s = "$top_item$";
          }
          else if (parent.RuiCreateMenu == null)
          {
            if (dictLocale != null && dictLocale.ContainsKey(name))
              name = dictLocale[name];
            // An empty s makes the test below skip this pair, so no extension item is made for it.
            s = "";
          }
          else
          {
            finalItem = true;
            if (parent.IsSeparator && separatorParent != null && !string.IsNullOrEmpty(separatorParent.RuiCreateMenu.m_sMenuString))
              s = separatorParent.RuiCreateMenu.m_sMenuString + "::$separator_item$";
            else
              s = parent.RuiCreateMenu.m_sMenuString;
          }

          if (!string.IsNullOrEmpty(s))
          {
            if (string.IsNullOrEmpty(name))
              name = s;
            else
              name += "::" + s;

            // Only a path ending in a parent menu string is translated as a whole; top items had
            // just their own name translated above.
            if (finalItem)
            {
              if (dictLocale != null && dictLocale.ContainsKey(name))
                name = dictLocale[name];
            }

            // The same path is stored on the item's RuiCreateMenu and on the new UI item.
            child.RuiCreateMenu.m_sExtendRhinoMenuString = name;
            MenuItem uiItem = child.NewRhinoUiMenuItem();
            if (uiItem != null)
            {
              uiItem.ExtendRhinoMenu = name;
              lstRhineMenuItems.Add(uiItem);
            }
          }
        }

        // Clears earlier extensions, adds each rebuilt item under the top extension menu, and then
        // applies them to Rhino.
        RuiFile.ExtendRhinoMenus.DeleteExtendedItems();

        foreach (MenuItem mi in lstRhineMenuItems)
        {
          RuiFile.ExtendRhinoMenus.ExtendRhinoMenusTopMenu.AddItem(mi);
        }

        RuiFile.ExtendRhinoMenus.ExtendRhinoMenuAddToRhino();
      }
      catch (Exception e)
      {
        HostUtils.ExceptionReport(e);
      }


      return true;
    }

#region drag-drop
    /// <summary>
    /// Hides the rename box first, which commits it. DoDragDrop returns only when the drag ends, so
    /// the flag is cleared afterwards and mouse moves do not start another drag.
    /// </summary>
    void DoDragDrop(EditMenuItem item)
    {
      try
      {
        if (item != null)
        {
          if (textBoxMenu.Visible)
            textBoxMenu.Visible = false;

          // Begins a drag-and-drop operation.             
          DoDragDrop(item, DragDropEffects.Copy | DragDropEffects.Move);
          m_bLeftMouseDown = false;
        }
      }
      catch (Exception exc)
      {
        HostUtils.ExceptionReport(exc);
      }
    }

    /// <summary>
    /// Only headers owned by this control are accepted; data from anywhere else yields null and a
    /// None effect.
    /// </summary>
    EditMenuItem ExtractDragDropData(DragEventArgs e)
    {
      EditMenuItem item = e.Data.GetData(typeof(EditMenuItem)) as EditMenuItem;
      return (item != null && item.Owner == this) ? item : null;
    }

    protected override void OnDragOver(DragEventArgs drgevent)
    {
      base.OnDragOver(drgevent);

      drgevent.Effect = DragDropEffects.None;

      EditMenuItem item = ExtractDragDropData(drgevent);

      if (item != null)
      {
        EditMenuItem parent = ItemFromPoint(PointToClient(new Point(drgevent.X, drgevent.Y)));
        if (parent != null && parent.IsFromEditRuiFile)
        {
          // KeyState bit 8 is the Ctrl key: with Ctrl held a drop copies. Otherwise it moves,
          // which needs more than one header. The target must be a header from this file.
          if (8 == (drgevent.KeyState & 8))
          {
            drgevent.Effect = DragDropEffects.Copy;
            return;
          }
          if (m_EditMenuItems.Count > 1)
          {
            drgevent.Effect = DragDropEffects.Move;
          }
        }
      }
    }

    protected override void OnDragDrop(DragEventArgs drgevent)
    {
      base.OnDragDrop(drgevent);

      m_bLeftMouseDown = false;

      EditMenuItem item = ExtractDragDropData(drgevent);
      if (item != null)
      {
        try
        {
          int index = ItemIndexFromPoint(PointToClient(new Point(drgevent.X, drgevent.Y)));
          // Dropping on the last entry is retargeted to the entry before it.
          if (index == m_EditMenuItems.Count - 1) // last item is the Add Submenu item so don't drop on it
          {
            index--;
          }
          EditMenuItem itemDest = ItemFromIndex(index);
          if (drgevent.Effect == DragDropEffects.Move && m_EditMenuItems.Count > 1)
          {
            // moving menu items
            if (itemDest == null || itemDest.ID != item.ID)
            {
              int indexSrc = ItemIndexFromID(item.ID);

              bool redraw = indexSrc != index;
              if (redraw)
                SelectMenuItem(Guid.Empty); // don't draw menu headers 

              // Moving right removes first, then inserts. Example: A,B,C,D with A (0) dropped at 2
              // gives B,C,A,D. Moving left inserts first, so the source has shifted to indexSrc +
              // 1: C (2) dropped at 0 gives C,A,B,C,D, then removing index 3 leaves C,A,B,D.
              if (indexSrc < index)
              {
                m_EditMenuItems.RemoveAt(indexSrc);
                m_EditMenuItems.Insert(index, item);
              }
              else if (indexSrc > index)
              {
                m_EditMenuItems.Insert(index, item);
                m_EditMenuItems.RemoveAt(indexSrc + 1);
              }

              if (redraw)
              {
                RecalcLayout();

                SelectMenuItem(item.ID);
                IsModified = true;
              }
            }
          }

          if (drgevent.Effect == DragDropEffects.Copy)
          {
            // A copy uses the raw index under the pointer, without the last-entry adjustment, and
            // gets its own submenu loaded from its RuiCreateMenu.
            index = ItemIndexFromPoint(PointToClient(new Point(drgevent.X, drgevent.Y)));
            EditMenuItem newitem = item.NewCopyOf();
            if (newitem != null)
            {
              newitem.SubMenu = new SubMenuEditorUserControl();
              newitem.SubMenu.Parent = this;
              newitem.SubMenu.Visible = false;
              Controls.Add(newitem.SubMenu);
              newitem.SubMenu.LoadMenu(RuiFile, newitem, newitem.RuiCreateMenu);

              m_EditMenuItems.Insert(index, newitem);

              IsModified = true;
              m_TextBoxItem = null;
              RecalcLayout();
              SelectMenuItem(newitem.ID);
            }

          }
        }
        catch (Exception exc)
        {
          HostUtils.ExceptionReport(exc);
        }
      }
    }

#endregion

#region Component layout

    /// <summary>
    /// Creates the rename box and the context menu, applies text and layout from the resources, and
    /// wires the handlers. These include the box's VisibleChanged, KeyDown and Leave handlers,
    /// which carry the rename commit. AllowDrop enables the drag-over and drop handlers.
    /// </summary>
    void InitializeComponent()
    {
      components = new Container();
      ComponentResourceManager resources = new ComponentResourceManager(typeof(MenuEditorUserControl));
      textBoxMenu = new TextBox();
      contextMenuStripEdit = new ContextMenuStrip(components);
      toolStripMenuItemInsert = new ToolStripMenuItem();
      toolStripSeparator1 = new ToolStripSeparator();
      toolStripMenuItemDelete = new ToolStripMenuItem();
      contextMenuStripEdit.SuspendLayout();
      SuspendLayout();

      // textBoxMenu
      textBoxMenu.AcceptsReturn = true;
      textBoxMenu.BorderStyle = BorderStyle.FixedSingle;
      resources.ApplyResources(textBoxMenu, "textBoxMenu");
      textBoxMenu.Name = "textBoxMenu";
      textBoxMenu.TabStop = false;
      textBoxMenu.VisibleChanged += textBoxSubMenu_VisibleChanged;
      textBoxMenu.KeyDown += textBoxSubMenu_KeyDown;
      textBoxMenu.Leave += textBoxSubMenu_Leave;

      // contextMenuStripEdit
      contextMenuStripEdit.Items.AddRange(new ToolStripItem[] { toolStripMenuItemInsert, toolStripSeparator1, toolStripMenuItemDelete });
      contextMenuStripEdit.Name = "contextMenuStripEdit";
      resources.ApplyResources(contextMenuStripEdit, "contextMenuStripEdit");
      contextMenuStripEdit.Opening += contextMenuStripEdit_Opening;

      // toolStripMenuItemInsert
      toolStripMenuItemInsert.Image = Resources.add_top_menu;
      toolStripMenuItemInsert.Name = "toolStripMenuItemInsert";
      resources.ApplyResources(toolStripMenuItemInsert, "toolStripMenuItemInsert");
      toolStripMenuItemInsert.Click += toolStripMenuItemInsert_Click;

      // toolStripSeparator1
      toolStripSeparator1.Name = "toolStripSeparator1";
      resources.ApplyResources(toolStripSeparator1, "toolStripSeparator1");

      // toolStripMenuItemDelete
      toolStripMenuItemDelete.Image = Resources.menu_delete;
      toolStripMenuItemDelete.Name = "toolStripMenuItemDelete";
      resources.ApplyResources(toolStripMenuItemDelete, "toolStripMenuItemDelete");
      toolStripMenuItemDelete.Click += toolStripMenuItemDelete_Click;

      // MenuEditorUserControl
      AllowDrop = true;
      resources.ApplyResources(this, "$this");
      AutoScaleMode = AutoScaleMode.Font;
      Controls.Add(textBoxMenu);
      Name = "MenuEditorUserControl";
      KeyDown += MenuEditorUserControl_KeyDown;
      contextMenuStripEdit.ResumeLayout(false);
      ResumeLayout(false);
      PerformLayout();
    }

#endregion

  }
}
