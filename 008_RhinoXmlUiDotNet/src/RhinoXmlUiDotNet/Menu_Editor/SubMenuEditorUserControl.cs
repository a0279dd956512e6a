/*
 * Draws and edits one level of a menu loaded from a RuiFile, holding an ordered list of
 * EditMenuItem rows that it lays out, paints and hit-tests itself. LoadMenu builds the rows from
 * an MRuiCreateMenu tree. For each submenu it creates a hidden child SubMenuEditorUserControl in
 * the same parent container, so a menu tree becomes a set of sibling panels linked through
 * m_ParentSubMenu and each row's SubMenu. Selection, hover and drop-down hover are kept as row IDs
 * and resolved back to rows by linear search, and every change to the list is followed by
 * RecalcLayout so row rectangles and control size agree. Mouse, keyboard, context-menu and
 * drag-and-drop handlers insert, delete, move, copy and rename rows and set IsModified, which is
 * passed up to an enclosing MenuEditorUserControl; NewRhinoUiMenu and
 * BuildListOfItemsToAddToRhinoMenus read the rows back out.
 */
namespace RhinoXmlUiDotNet.Menu_Editor
{
  using System;
  using System.Collections.Generic;
  using System.Windows.Forms;
  using System.Drawing;
  using System.Drawing.Drawing2D;
  using System.Runtime.InteropServices;
  using System.ComponentModel;

  using Rhino.UI;
  using Rhino.UI.Controls;
  using Rhino.UI.Controls.Drawing;
  using MIROZO.UI;

  using UUID = System.Guid;

  /// <summary>
  /// Owner-drawn panel for a single menu level; rows are not child controls, only rectangles stored
  /// on each EditMenuItem, and the one real child control is the inline rename text box.
  /// </summary>
  internal sealed class SubMenuEditorUserControl : UserControl
  {
    public SubMenuEditorUserControl()
    {
      // All drawing happens in OnPaintBackground and OnPaint with double buffering, so every state
      // change is shown by calling Refresh rather than by child controls repainting.
      SetStyle(ControlStyles.UserPaint |
               ControlStyles.ResizeRedraw |
               ControlStyles.AllPaintingInWmPaint |
               ControlStyles.OptimizedDoubleBuffer,
               true);
      InitializeComponent();
      // Rows must be tall enough for both a bitmap plus a 2 pixel margin and the inline text box,
      // e.g. a 16 pixel bitmap gives 18, and a 20 pixel text box raises the line height to 20.
      m_iLineHeight = Math.Max(BitmapSize.Height + 2, this.textBoxSubMenu.Height);
      this.textBoxSubMenu.Visible = false;
      // The drop-down column is the rightmost LineHeight pixels; this first value is replaced in
      // RecalcLayout once the control has been resized to fit its rows.
      m_iDropDownLeftEdge = this.ClientRectangle.Right - this.LineHeight;
      // AutoSize is off so ShowSubMenuTextBox can set the editor's height to the row height.
      this.textBoxSubMenu.AutoSize = false;
      // Runs after InitializeComponent, which sets a fixed Name, so each panel added to the shared
      // parent gets a distinct name.
      this.Name = System.Guid.NewGuid().ToString();
    }
    protected override void OnLoad(EventArgs e)
    {
      base.OnLoad(e);
      Rhino.UI.Localization.LocalizeForm(this);
    }
    protected override void Dispose(bool disposing)
    {
      // Event unhooking and row disposal below run for both disposing and finalizer calls, not
      // only when disposing is true.
      if (disposing && (components != null))
                components.Dispose();
      // The RuiFile collections hold delegates to this control, so they are removed before the
      // rows go away.
      ClearEventHooks();
      m_TextBoxItem = null;
      foreach (EditMenuItem emi in m_EditMenuItems)
        emi.Dispose();
      m_EditMenuItems.Clear();
      CleanUpMouseDownDragImage();
      base.Dispose(disposing);
    }
    /// <summary>
    /// Removes exactly the three handlers LoadMenu adds; LoadMenu calls this first so reloading
    /// never subscribes twice. Removal works with fresh delegate instances because delegates
    /// compare by target and method.
    /// </summary>
    private void ClearEventHooks()
    {
      if (null != m_RuiFile)
      {
        m_RuiFile.Macros.ItemModified -= new Rhino.UI.Generic.Collection<Rhino.UI.Macro>.ModifyItemHandler(MacroCollection_ItemModified);
        m_RuiFile.Macros.ItemDeleted -= new Rhino.UI.Generic.Collection<Rhino.UI.Macro>.ItemEventHandler(MacroCollection_ItemDeleted);
        BitmapCollection bmps = m_RuiFile.Bitmaps.GetBitmapCollection(BitmapCollections.BitmapCollectionID.Small);
        if (null != bmps)
          bmps.OnSetItemBitmap -= new System.Action<Rhino.UI.BitmapCollection, UUID>(BitmapCollection_OnSetItemBitmap);
      }
    }
    /// <summary>
    /// Repaints once if any row's macro uses the changed bitmap; the loop condition stops at the
    /// first match.
    /// </summary>
    private void BitmapCollection_OnSetItemBitmap(BitmapCollection sender, UUID bitmap_id)
    {
      bool bRefresh = false;
      for (int i = 0; false == bRefresh && i < m_EditMenuItems.Count; i++)
      {
        EditMenuItem emi = m_EditMenuItems[i];
        if (null != emi)
        {
          Macro macro = emi.Macro;
          bRefresh = (null != macro) && (macro.BitmapID == bitmap_id);
        }
      }
      if (bRefresh)
        this.Refresh();
    }
    /// <summary>
    /// Keeps row labels in step with edited macros: every row whose macro Equals the new item and
    /// whose text differs (case-sensitive) takes the macro's menu text, and the layout is
    /// recomputed because the row width depends on the text.
    /// </summary>
    private void MacroCollection_ItemModified(Rhino.UI.Generic.Collection<Rhino.UI.Macro> sender, Rhino.UI.Macro old_item, Rhino.UI.Macro new_item)
    {
      for (int i = 0; i < m_EditMenuItems.Count; i++)
      {
        EditMenuItem emi = m_EditMenuItems[i];
        if (null != emi)
        {
          Macro macro = emi.Macro;
          if (null != macro && macro.Equals(new_item))
          {
            if (String.Compare(macro.MenuTextString, emi.MenuItemTextString, false) != 0)
            {
              emi.MenuItemTextString = macro.MenuTextString;
              RecalcLayout();
            }
          }
        }
      }
    }
    private void MacroCollection_ItemDeleted(Rhino.UI.Generic.Collection<Macro> sender, int index, Macro item)
    {
    }
    /// <summary>
    /// Rebuilds all rows from create_menu and rebinds to rui_file. This control must already have a
    /// Parent, because child submenu panels are added to that parent's Controls. Old rows are
    /// cleared before the new ones are built.
    /// </summary>
    public void LoadMenu(RuiFile rui_file, EditMenuItem parent_item, MRuiCreateMenu create_menu, bool bAddItemPlaceHolder = false)
    {
      ClearEventHooks();
      m_RuiFile = rui_file;
      if (null != m_RuiFile)
      {
        m_RuiFile.Macros.ItemModified += new Rhino.UI.Generic.Collection<Rhino.UI.Macro>.ModifyItemHandler(MacroCollection_ItemModified);
        m_RuiFile.Macros.ItemDeleted += new Rhino.UI.Generic.Collection<Rhino.UI.Macro>.ItemEventHandler(MacroCollection_ItemDeleted);
        BitmapCollection bmps = m_RuiFile.Bitmaps.GetBitmapCollection(BitmapCollections.BitmapCollectionID.Small);
        if (null != bmps)
          bmps.OnSetItemBitmap += new System.Action<Rhino.UI.BitmapCollection, UUID>(BitmapCollection_OnSetItemBitmap);
      }
      m_ParentEditItem = parent_item;
      m_EditMenuItems.Clear();
      m_RhinoMenus = create_menu;
      m_bAddItemPlaceHolder = bAddItemPlaceHolder;
      // RhinoMenus is the property over m_RhinoMenus just assigned, so this is create_menu's item
      // list; a null list yields no data rows.
      if (null != RhinoMenus && null != RhinoMenus.m_MenuItems)
      {
        for (int i = 0; i < RhinoMenus.m_MenuItems.Count; i++)
        {
          MRuiCreateMenu mrui_create_menu = RhinoMenus.m_MenuItems[i];
          // Only entries IncludeInBrowser accepts for this file become rows, so the row list can
          // be shorter than m_MenuItems.
          if (EditMenuItem.IncludeInBrowser(mrui_create_menu, RuiFile.ID))
          {
            EditMenuItem new_item = new EditMenuItem(parent_item, this, RuiFile.ID, mrui_create_menu, false);
            if (null != mrui_create_menu.m_SubMenu)
            {
              // A submenu gets its own hidden panel placed in this panel's parent, not inside this
              // control, so SelectMenuItem can position it beside this one; m_ParentSubMenu links
              // it back for the Left key and the placeholder flag is passed down the whole tree.
              new_item.SubMenu = new SubMenuEditorUserControl();
              new_item.SubMenu.m_ParentSubMenu = this;
              new_item.SubMenu.Parent = this.Parent;
              new_item.SubMenu.Visible = false;
              new_item.SubMenu.Parent.Controls.Add(new_item.SubMenu);
              new_item.SubMenu.LoadMenu(RuiFile, new_item, mrui_create_menu.m_SubMenu, bAddItemPlaceHolder);
            }
            m_EditMenuItems.Add(new_item);
          }
        }
      }
      // Appends the trailing row with an Empty file ID and no menu data; the insert-at-end
      // handlers, drop handling and NewRhinoUiMenu treat the last row as this add-item
      // placeholder.
      if (System.Guid.Empty == create_menu.m_idFile || create_menu.m_idFile == rui_file.ID)
        m_EditMenuItems.Add(new EditMenuItem(parent_item, this, System.Guid.Empty, null, false));
      // Called after the list is complete so the control is sized for every row, including the
      // placeholder.
      RecalcLayout();
    }
    /// <summary>
    /// Stacks rows from the top with a 2 pixel inset, then gives all rows the widest row's width
    /// and sizes the control to fit. With LineHeight 22, a 60 pixel label on a drop-down row is
    /// 60+8+18+22 = 108 wide and the control 112; two rows plus one separator give height
    /// 4+22+22+11 = 59. An empty list leaves the size unchanged.
    /// </summary>
    private void RecalcLayout()
    {
      // Row rectangles are about to move, so any remembered drop-down hover is dropped.
      m_idMouseOverDropDown = System.Guid.Empty;
      Rectangle r = this.ClientRectangle;
      r.Height = this.LineHeight;
      r.Inflate(-2, -2);
      int iMaxWidth = 0;
      int iMenuHeight = 4;
      if (m_EditMenuItems.Count > 0)
      {
        // Reading Handle creates the window handle if it does not exist yet, so this can run
        // before the control is shown.
        using (Graphics g = Graphics.FromHwnd(this.Handle))
        {
          System.Drawing.Text.TextRenderingHint old_hint = g.TextRenderingHint;
          // Measuring with the same ClearTypeGridFit hint that PaintNotInDesignMode uses keeps
          // measured widths in line with the drawn text.
          g.TextRenderingHint = System.Drawing.Text.TextRenderingHint.ClearTypeGridFit;
          for (int i = 0; i < m_EditMenuItems.Count; i++)
          {
            EditMenuItem emi = m_EditMenuItems[i];
            // Width is the text plus 8 pixels of padding plus the bitmap column minus 2; with the
            // 16 pixel bitmap size that column term is 18.
            r.Width = (int)Math.Round(g.MeasureString(emi.MenuItemTextString, this.Font).Width) + 8 + (this.BitmapColumnWidth - 2);
            if (emi.ShouldDrawDropDownArrow || emi.IsSubMenu)
              r.Width += this.LineHeight;
            // Separators take half a line, e.g. 11 pixels when LineHeight is 22.
            r.Height = (emi.IsSeparator ? this.LineHeight / 2 : LineHeight);
            emi.Rect = r;
            iMaxWidth = Math.Max(iMaxWidth, r.Width);
            iMenuHeight += r.Height;
            r.Y += r.Height;
          }
          g.TextRenderingHint = old_hint;
        }
        // Equal widths line up the selection frames, the drop-down column and the submenu arrows
        // along one right edge.
        for (int i = 0; i < m_EditMenuItems.Count; i++)
          m_EditMenuItems[i].Rect.Width = iMaxWidth;

        this.Width = iMaxWidth + 4;
        this.Height = iMenuHeight;
      }
      // Recomputed after resizing so hit tests, the drop-down button and the inline editor all use
      // the new right edge.
      m_iDropDownLeftEdge = this.ClientRectangle.Right - this.LineHeight;
    }
    protected override void OnPaintBackground(PaintEventArgs e)
    {
      base.OnPaintBackground(e);
      PaintBackground(e.Graphics);
    }
    /// <summary>
    /// Also used by DoDragDrop to paint into an offscreen bitmap, so it draws only through the
    /// given Graphics.
    /// </summary>
    private void PaintBackground(Graphics g)
    {
      Rectangle rClient = this.ClientRectangle;
      // Only the bitmap column gets the menu color; the rest is left to the control's BackColor.
      rClient.Width = this.BitmapColumnWidth;
      g.FillRectangle(SystemBrushes.Menu, rClient);
      Pen penBorder = SystemPens.WindowFrame;
      rClient = this.ClientRectangle;
      // Width and height shrink by one so the border lines land on the last visible pixel column
      // and row.
      rClient.Width -= 1;
      rClient.Height -= 1;
      g.DrawLine(penBorder, rClient.Left, rClient.Top, rClient.Left, rClient.Bottom);
      g.DrawLine(penBorder, rClient.Left, rClient.Bottom, rClient.Right, rClient.Bottom);
      g.DrawLine(penBorder, rClient.Right, rClient.Bottom, rClient.Right, rClient.Top);
      // The top edge stays open under MenuHeaderRectangle, e.g. a 40 pixel wide header on a 112
      // pixel panel leaves the first 40 pixels of the top line undrawn; a header as wide as the
      // panel suppresses the top line entirely.
      if (this.MenuHeaderRectangle.IsEmpty)
        g.DrawLine(penBorder, rClient.Right, rClient.Top, rClient.Left, rClient.Top);
      else
      {
        if (this.MenuHeaderRectangle.Width < rClient.Width)
          g.DrawLine(penBorder, rClient.Right, rClient.Top, rClient.Left + MenuHeaderRectangle.Width, rClient.Top);
      }

    }
    protected override void OnPaint(PaintEventArgs e)
    {
      if (this.DesignMode)
      {
        e.Graphics.DrawString("SubMenuEditorUserControl", this.Font, Brushes.Red, 4.0f, 4.0f);
        e.Graphics.DrawString("InDesignMode", this.Font, Brushes.Red, 4.0f, 24.0f);
      }
      else
        PaintNotInDesignMode(e.Graphics);
    }
    /// <summary>
    /// Paints every row in order: centered bitmap, selection or hover frame with drop-down button,
    /// label or separator line, submenu arrow, a grey wash for disabled rows, and the drag
    /// insertion marker. Exceptions are reported instead of rethrown, so one bad row cannot break
    /// painting.
    /// </summary>
    private void PaintNotInDesignMode(Graphics g)
    {
      try
      {
        if (m_EditMenuItems.Count > 0)
        {
          Font font = Font ?? SystemFonts.DefaultFont;
          // Blended pen used only for separators that belong to Rhino rather than to the edited
          // file.
          using (Pen pen = new Pen(RhUiUtils.AlphaBlendColors(SystemColors.ControlText, SystemColors.Control, 45)))
          using (StringFormat sf = new StringFormat())
          {
            sf.Alignment = StringAlignment.Near;
            sf.LineAlignment = StringAlignment.Center;
            sf.FormatFlags = StringFormatFlags.NoWrap;
            sf.Trimming = StringTrimming.EllipsisCharacter;
            g.TextRenderingHint = System.Drawing.Text.TextRenderingHint.ClearTypeGridFit;

            for (int i = 0; i < m_EditMenuItems.Count; i++)
            {
              EditMenuItem emi = m_EditMenuItems[i];
              Rectangle rItem = emi.Rect;
              // The frame rectangle is one pixel shorter at top and bottom and one pixel narrower,
              // so DrawRectangle stays inside the row.
              rItem.Inflate(0, -1);
              rItem.Width -= 1;

              if ( null != emi.Bitmap )
              {
                Rectangle rBmp = emi.Rect;
                rBmp.X = 1;
                rBmp.Width = this.BitmapColumnWidth;
                // Centers the bitmap in the column: with a 20 pixel column and a 16 pixel bitmap
                // the inflate is -2, moving X from 1 to 3; a 22 pixel row gives -3 vertically.
                rBmp.Inflate((-(rBmp.Width - emi.Bitmap.Width) / 2), (-(rBmp.Height - emi.Bitmap.Height) / 2));
                g.DrawImageUnscaled(emi.Bitmap, rBmp.Location);
              }

              // Selection wins over hover. The inner dark frame is added only while nothing is hot
              // and this control has focus.
              if ( emi.ID == m_idSelectedItem )
              {
                if ( emi.ShouldDrawDropDownArrow )
                  DrawDropDownArrow(g, rItem);
                g.DrawRectangle(SystemPens.ControlText, rItem);
                if (m_idHotItem == System.Guid.Empty && this.Focused)
                {
                  Rectangle inner_rect = rItem;
                  inner_rect.Inflate(-2, -2);
                  g.DrawRectangle(SystemPens.ControlDark, inner_rect);
                }
              }
              else if ( emi.ID == m_idHotItem )
              {
                if ( emi.ShouldDrawDropDownArrow )
                  DrawDropDownArrow(g, rItem);
                g.DrawRectangle(SystemPens.ControlDark, rItem);
              }
              Rectangle rString = emi.Rect;
              rString.X += this.BitmapColumnWidth;
              if ( emi.IsSeparator )
              {
                Rectangle rLine = emi.Rect;
                // Pulls both edges in to the middle, e.g. an 11 pixel separator row shrinks by 4,
                // so the line is drawn 4 pixels below the row top.
                rLine.Inflate(0, -((rLine.Height - 2) / 2));
                rLine.X += this.BitmapColumnWidth;
                rLine.Width -= this.BitmapColumnWidth;
                g.DrawLine((emi.IsRhinoItem && !emi.IsFromEditRuiFile) ? pen : emi.MenuItemTextPen, rLine.Left, rLine.Top, rLine.Right, rLine.Top);
              }
              else
              {
                g.DrawString(emi.MenuItemTextString, font, emi.MenuItemTextBrush, rString, sf);
                if (emi.IsSubMenu && RhUiBitmaps.SubmenuBitmap != null)
                {
                  Rectangle rBmp = emi.Rect;
                  // The submenu arrow sits in a square at the right end of the row, as wide as the
                  // row is tall.
                  rBmp.X = rBmp.Right - rBmp.Height;
                  rBmp.Width = rBmp.Height;
                  rBmp.Inflate((-(rBmp.Width - RhUiBitmaps.SubmenuBitmap.Width) / 2), (-(rBmp.Height - RhUiBitmaps.SubmenuBitmap.Height) / 2));
                  g.DrawImageUnscaled(RhUiBitmaps.SubmenuBitmap, rBmp.Location);
                }
              }

              // Disabled rows get a translucent BackColor wash from the bitmap column to the
              // drop-down edge, so the bitmap and drop-down button stay unwashed.
              if (false == emi.IsEnabled)
              {
                Rectangle rToGrey = rItem;
                rToGrey.X = this.ClientRectangle.Left + this.BitmapColumnWidth;
                rToGrey.Width = m_iDropDownLeftEdge - rToGrey.Left;
                rToGrey.Inflate(-1, -1);
                // Width is set again after Inflate moved X right by one, keeping the wash's right
                // edge exactly at m_iDropDownLeftEdge.
                rToGrey.Width = m_iDropDownLeftEdge - rToGrey.X;
                using (Brush brushGrey = new SolidBrush(Color.FromArgb(100, this.BackColor)))
                  g.FillRectangle(brushGrey, rToGrey);
              }

              // m_iTrackTop and m_iTrackBot come from OnDragOver; the marker goes above the row
              // for the top index and below it for the bottom index.
              if (i == m_iTrackBot || i == m_iTrackTop)
                DrawInBetween(g, emi, emi.Rect, (i == m_iTrackTop));
            }
          }
        }
      }
      catch (Exception ex)
      {
        Rhino.Runtime.HostUtils.ExceptionReport(ex);
      }
    }
    /// <summary>
    /// Draws the drop position marker: a line across the row at top-1 between two 7-row triangles,
    /// one widening downward from top and one widening upward from top-2. For a row whose Top is 24
    /// drawn above, the line is at 23, the lower triangle covers 24..30 and the upper 22..16;
    /// below, top is Bottom+2.
    /// </summary>
    private void DrawInBetween(Graphics g, EditMenuItem emi, Rectangle rItem, bool bDrawAbove)
    {
      using (Pen pen = new Pen(Color.FromArgb(255, SystemColors.MenuHighlight)))
      {
        using (Brush brush = new SolidBrush(Color.FromArgb(255, SystemColors.MenuHighlight)))
        {
          int left = rItem.X + rItem.Width / 2;
          int top = bDrawAbove ? emi.Rect.Top : emi.Rect.Bottom + 2;
          for (int i = 0; i < 7; i++)
          {
            int y = top + i;
            g.FillRectangle(brush, left - i, y, (i * 2) + 1, 1);
            y = top - 2 - i;
            g.FillRectangle(brush, left - i, y, (i * 2) + 1, 1);
          }
          g.DrawLine(pen, rItem.Left, top - 1, rItem.Right, top - 1);
        }
      }
    }
    /// <summary>
    /// Draws the combo-style button from the drop-down edge to the row's right end, shifted one
    /// pixel right and one taller. It reads the live cursor position for the hot state instead of
    /// m_idMouseOverDropDown.
    /// </summary>
    private void DrawDropDownArrow(Graphics g, Rectangle rItem)
    {
      Rectangle r = rItem;
      r.X = m_iDropDownLeftEdge;
      r.Width = rItem.Right - r.X;
      r.X += 1;
      r.Height += 1;
      System.Windows.Forms.VisualStyles.ComboBoxState state = System.Windows.Forms.VisualStyles.ComboBoxState.Normal;
      Point ptMouse = this.PointToClient(Cursor.Position);
      if (ptMouse.X > m_iDropDownLeftEdge && ptMouse.Y >= rItem.Top && ptMouse.Y <= rItem.Bottom)
        state = System.Windows.Forms.VisualStyles.ComboBoxState.Hot;
      // Without visual styles (Mono) the classic combo button is drawn.
      if (ComboBoxRenderer.IsSupported)
        ComboBoxRenderer.DrawDropDownButton(g, r, state);
      else
        ControlPaint.DrawComboButton(g, r, ButtonState.Normal);
    }
    /// <summary>
    /// Updates the hovered row and drop-down hover and repaints once if either changed. While the
    /// left button is held, moving farther than the toolbar drag tolerance over a row from the
    /// edited file starts a drag of the row now under the cursor.
    /// </summary>
    protected override void OnMouseMove(MouseEventArgs e)
    {
      base.OnMouseMove(e);
      bool bRefresh = false;
      EditMenuItem emi = ItemFromPoint(e.Location);
      UUID hot_id = null == emi ? System.Guid.Empty : emi.ID;
      if (hot_id != m_idHotItem)
      {
        m_idHotItem = null == emi ? System.Guid.Empty : emi.ID;
        bRefresh = true;
      }

      // Only rows that show a drop-down button track drop-down hover; for any other row, or empty
      // space, a stale hover is cleared.
      if (null != emi && emi.ShouldDrawDropDownArrow)
      {
        UUID idDropDown = System.Guid.Empty;
        if (e.X > m_iDropDownLeftEdge)
          idDropDown = emi.ID;
        if (idDropDown != m_idMouseOverDropDown)
        {
          m_idMouseOverDropDown = idDropDown;
          bRefresh = true;
        }
      }
      else
      {
        if (m_idMouseOverDropDown != System.Guid.Empty)
        {
          m_idMouseOverDropDown = System.Guid.Empty;
          bRefresh = true;
        }
      }
      if (bRefresh)
        this.Refresh();
      if (m_bLeftMouseDown && null != emi && emi.IsFromEditRuiFile)
      {
        int distance = RhUiUtils.Distance(e.Location, m_MouseDownPoint);
        // DoDragDrop blocks until the drag ends, so further mouse moves reach this handler only
        // after the drop or cancel.
        if ( distance > Rhino.UI.Controls.RuiSettings.ToolBarGroupDragTol )
          this.DoDragDrop(emi);
      }
    }
    /// <summary>
    /// Releasing the left button cancels a pending drag, so a later move without a press never
    /// starts one.
    /// </summary>
    protected override void OnMouseUp(MouseEventArgs e)
    {
      base.OnMouseUp(e);
      if (e.Button == MouseButtons.Left)
        m_bLeftMouseDown = false;
    }
    protected override void OnMouseLeave(EventArgs e)
    {
      base.OnMouseLeave(e);
      // The drop-down hover is cleared silently; a repaint happens only when a hovered row
      // actually loses its highlight.
      m_bLeftMouseDown = false;
      m_idMouseOverDropDown = System.Guid.Empty;
      if (m_idHotItem != System.Guid.Empty)
      {
        m_idHotItem = System.Guid.Empty;
        this.Refresh();
      }
    }
    protected override void OnMouseDoubleClick(MouseEventArgs e)
    {
      base.OnMouseDoubleClick(e);
      if (e.Button == MouseButtons.Left)
      {
        // Running the mouse-down logic first selects the row under the cursor, so the properties
        // dialog opens for that row; the dialog handler itself skips rows it may not edit.
        OnMouseDown(e);
        toolStripMenuItemProperties_Click(this, EventArgs.Empty);
      }
    }
    /// <summary>
    /// Selects the row under the cursor and chooses one action: clicking the placeholder opens the
    /// add menu, clicking the drop-down column opens the item menu at the panel's right edge, a
    /// right-click opens it at the cursor, and a left-click on an editable submenu label opens the
    /// inline editor, only if that row was already selected. Any other case hides the editor, which
    /// commits its text.
    /// </summary>
    protected override void OnMouseDown(MouseEventArgs e)
    {
      base.OnMouseDown(e);
      bool bCheckToShowEditBox = false;
      UUID oldSelectedItem = m_idSelectedItem;
      EditMenuItem emi = ItemFromPoint(e.Location);
      // A click outside every row keeps the current selection, so the branches below act on the
      // previously selected row.
      if ( null != emi )
        SelectMenuItem(emi.ID);
      EditMenuItem selectedItem = SelectedMenuItem;
      if (e.Button == MouseButtons.Left)
      {
        m_bLeftMouseDown = true;
        m_MouseDownPoint = e.Location;
      }
      if ((e.Button == MouseButtons.Left || e.Button == MouseButtons.Right) && null != selectedItem && selectedItem.IsAddItem)
      {
        // In placeholder mode clicking the add row does nothing, and the later branches are
        // skipped too.
        if (false == AddItemPlaceHolder)
          contextMenuStripAddItem.Show(this.PointToScreen(e.Location));
      }
      else if ((e.Button == MouseButtons.Left || e.Button == MouseButtons.Right) && null != selectedItem && selectedItem.ShouldDrawDropDownArrow && e.X >= m_iDropDownLeftEdge)
        contextMenuStripDropDownArrow.Show(this.PointToScreen(new Point(this.ClientRectangle.Right, selectedItem.Rect.Top)));
      else if (e.Button == MouseButtons.Right && null != selectedItem)
        contextMenuStripDropDownArrow.Show(this.PointToScreen(e.Location));
      else if (e.Button == MouseButtons.Left && CanEditLabel(selectedItem) && (e.X < m_iDropDownLeftEdge))
        bCheckToShowEditBox = (oldSelectedItem == m_idSelectedItem);

      if (null == selectedItem || false == bCheckToShowEditBox)
      {
        if (this.textBoxSubMenu.Visible)
          this.textBoxSubMenu.Visible = false;
      }
      else if (null != selectedItem)
      {
        if (bCheckToShowEditBox)
          ShowSubMenuTextBox(selectedItem);
      }
    }
    /// <summary>
    /// Changing the selection hides the inline editor (committing its text) and the old row's
    /// submenu, then opens the new row's submenu beside this panel and notifies the embedding
    /// editor. Selecting the current ID does nothing; an unknown ID leaves nothing selected.
    /// </summary>
    public void SelectMenuItem(UUID idSelect)
    {
      if (idSelect != m_idSelectedItem)
      {
        this.textBoxSubMenu.Visible = false;
        EditMenuItem old_item = ItemFromID(m_idSelectedItem);
        if (null != old_item && null != old_item.SubMenu && old_item.SubMenu.Visible)
          old_item.SubMenu.Visible = false;
        EditMenuItem emi = ItemFromID(idSelect);
        m_idSelectedItem = null == emi ? System.Guid.Empty : emi.ID;
        if (null != emi && null != emi.SubMenu)
        {
          // Converts the row to the shared parent's coordinates, since submenu panels are siblings
          // of this one in that parent.
          Rectangle r = this.Parent.RectangleToClient(this.RectangleToScreen(emi.Rect));
          // The child's left edge overlaps this panel's right border by one pixel, and its top
          // lines up with the selected row.
          emi.SubMenu.Location = new Point(this.Bounds.Right - 1, r.Top);
          emi.SubMenu.Visible = true;
        }
        this.Refresh();
        MenuEditorUserControl embeddedIn = this.UserControlEmbeddedIn;
        if (null != embeddedIn)
          embeddedIn.FireSubMenuSelectedItemChangedEvent(this, emi);
      }
    }
    private EditMenuItem SelectedMenuItem
    {
      get { return ItemFromID(m_idSelectedItem); }
    }
    /// <summary>
    /// Keys return true when handled so the base class and the form never see them. Up and PageUp
    /// move to the previous row, clearing the selection and handing focus to the parent from the
    /// first row; Down and PageDown move to the next row or select the first when nothing is
    /// selected; Right enters the submenu; Left returns to the panel that opened this one.
    /// </summary>
    protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
    {
      EditMenuItem selectedItem = SelectedMenuItem;
      switch( keyData )
      {
      case Keys.Escape:
        if (this.textBoxSubMenu.Visible)
        {
          // Escape is routed through the editor's own key handler so cancelling works the same way
          // as pressing Escape in the text box.
          textBoxSubMenu_KeyDown(this.textBoxSubMenu, new KeyEventArgs(keyData));
          return true;
        }
        break;
      case Keys.Delete:
        // While renaming, Delete falls through to the text box instead of deleting the row.
        if (this.textBoxSubMenu.Visible)
          break;
        toolStripMenuItemDelete_Click(this, EventArgs.Empty);
        return true;
      case Keys.Up:
      case Keys.Prior:
        if ( null == selectedItem )
        {
          if (null != this.Parent)
          {
            this.Parent.Focus();
            return true;
          }
        }
        else
        {
          int i = ItemIndexFromID(selectedItem.ID);
          if (i > 0)
          {
            this.SelectMenuItem(m_EditMenuItems[i - 1].ID);
            this.Focus();
          }
          else
          {
            this.SelectMenuItem(System.Guid.Empty);
            if (null != this.Parent)
              this.Parent.Focus();
          }
          return true;
        }
        break;
      case Keys.Down:
      case Keys.Next:
        if (null == selectedItem)
        {
          if (m_EditMenuItems.Count > 0)
          {
            this.SelectMenuItem(m_EditMenuItems[0].ID);
            this.Focus();
            return true;
          }
        }
        else
        {
          int i = ItemIndexFromID(selectedItem.ID);
          if (i < (m_EditMenuItems.Count - 1))
          {
            this.SelectMenuItem(m_EditMenuItems[i + 1].ID);
            this.Focus();
            return true;
          }
        }
        break;
      case Keys.Right:
        if( (false == textBoxSubMenu.Visible) && null != selectedItem && null != selectedItem.SubMenu )
        {
          // Entering a submenu selects its first row only when nothing there is selected yet; an
          // empty submenu gets an Empty selection.
          if( System.Guid.Empty == selectedItem.SubMenu.m_idSelectedItem )
            selectedItem.SubMenu.SelectMenuItem(((selectedItem.SubMenu.m_EditMenuItems.Count < 1) ? System.Guid.Empty : selectedItem.SubMenu.m_EditMenuItems[0].ID));
          selectedItem.SubMenu.Select();
          this.Refresh();
          selectedItem.SubMenu.Refresh();
          return true;
        }
        break;
      case Keys.Left:
        if ( (false == textBoxSubMenu.Visible) && null != this.ParentSubMenu )
        {
          ParentSubMenu.Select();
          this.Refresh();
          ParentSubMenu.Refresh();
          return true;
        }
        break;
      }
      return base.ProcessCmdKey(ref msg, keyData);
    }
    protected override void OnVisibleChanged(EventArgs e)
    {
      base.OnVisibleChanged(e);
      // Hiding resets hover and selection directly, without SelectMenuItem, so no selection event
      // is raised.
      if( false == this.Visible )
      {
        m_idHotItem = System.Guid.Empty;
        m_idSelectedItem = System.Guid.Empty;
        textBoxSubMenu.Visible = false;
        // The handler is called directly so the pending text is committed here; running it twice
        // does no harm because the first run clears m_TextBoxItem.
        textBoxSubMenu_VisibleChanged(textBoxSubMenu, e);
        for (int i = 0; i < m_EditMenuItems.Count; i++)
        {
          EditMenuItem emi = m_EditMenuItems[i];
          if (null != emi.SubMenu && emi.SubMenu.Visible)
            emi.SubMenu.Visible = false;
        }
      }
    }
    #region PROPERTIES
    /// <summary>
    /// The ruiFile that owns this menu
    /// </summary>
    public RuiFile RuiFile
    {
      get { return m_RuiFile; }
    }
    /// <summary>
    /// If not empty, the embedded Rhino internal menu data
    /// </summary>
    public MRuiCreateMenu RhinoMenus
    {
      get { return m_RhinoMenus; }
    }
    /// <summary>
    /// The height of each line.
    /// </summary>
    public int LineHeight
    {
      get { return m_iLineHeight; }
    }
    /// <summary>
    /// The size of the bitmap in each line
    /// </summary>
    public Size BitmapSize
    {
      get { return m_BitmapSize; }
    }
    /// <summary>
    /// The width of the bitmap column
    /// </summary>
    public int BitmapColumnWidth
    {
      // With the 16 pixel bitmap size the column is 20 pixels wide.
      get { return BitmapSize.Width + 4; }
    }
    /// <summary>
    /// The rectangle to use for fancy graphic.
    /// </summary>
    public Rectangle MenuHeaderRectangle
    {
      // Used only by PaintBackground, to leave the top border open where a header is drawn.
      get { return m_rMenuHeaderRectangle; }
      set { m_rMenuHeaderRectangle = value; }
    }
    /// <summary>
    /// Parent submenu if there is one
    /// </summary>
    private SubMenuEditorUserControl ParentSubMenu
    {
      get { return m_ParentSubMenu; }
    }
    #endregion


    /// <summary>
    /// Delete, Properties and Plug-in properties need a row from the edited file, and the two
    /// property entries also exclude submenus; the insert entries need only some selected row.
    /// </summary>
    private void contextMenuStripDropDownArrow_Opening(object sender, CancelEventArgs e)
    {
      EditMenuItem item = SelectedMenuItem;
      bool bEnableItem = (null != item && item.IsFromEditRuiFile);
      toolStripMenuItemDelete.Enabled = bEnableItem;
      toolStripMenuItemProperties.Enabled = (bEnableItem && false == item.IsSubMenu);
      toolStripMenuItemPlugInProps.Enabled = (bEnableItem && false == item.IsSubMenu);
      bEnableItem = (null != item);
      toolStripMenuItemInsert.Enabled = bEnableItem;
      toolStripMenuItemInsertSep.Enabled = bEnableItem;
      toolStripMenuItemInsertSub.Enabled = bEnableItem;
    }
    private void contextMenuStripDropDownArrow_Closed(object sender, ToolStripDropDownClosedEventArgs e)
    {
      this.Refresh();
    }
    private void InsertItemAt(int index)
    {
      this.InsertItemAt(null, index);
    }
    /// <summary>
    /// Builds a new row for this menu's file (the RuiFile's ID when the menu's own file ID is
    /// Empty). A dropped macro is used as-is; otherwise the properties dialog must return OK or the
    /// row is disposed. Insertion is at index, before the row there. Errors are reported and shown
    /// to the user.
    /// </summary>
    private void InsertItemAt(Macro macro, int index)
    {
      try
      {
        MRuiCreateMenu newItem = new MRuiCreateMenu();
        newItem.m_idFile = UUID.Empty == m_RhinoMenus.m_idFile ? RuiFile.ID : m_RhinoMenus.m_idFile;
        newItem.m_idMenu = m_RhinoMenus.m_idMenu;
        newItem.m_iCustomMenuType = 6;
        newItem.m_bEnabled = true;
        newItem.m_bIsSeporator = false;
        newItem.m_bChecked = false;
        EditMenuItem new_edit_menu_item = new EditMenuItem(m_ParentEditItem, this, newItem.m_idFile, newItem, true);
        if (null != macro)
        {
          new_edit_menu_item.Macro = macro;
          new_edit_menu_item.MenuItemTextString = macro.MenuTextString;
        }
        // Edit takes the row by ref, so the object inserted is whatever the dialog leaves in the
        // variable.
        if (null != macro || DialogResult.OK == MenuItemPropertiesForm.Edit(this.Parent, this.RuiFile, ref new_edit_menu_item))
        {
          // A negative index, as returned when nothing is hit, places the item just before the
          // placeholder, or at the end when there is no placeholder.
          if (index < 0 && m_EditMenuItems.Count > 0 && m_EditMenuItems[m_EditMenuItems.Count - 1].IsAddItem)
            index = m_EditMenuItems.Count - 1;
          if (index < 0)
            m_EditMenuItems.Add(new_edit_menu_item);
          else
            m_EditMenuItems.Insert(index, new_edit_menu_item);
          RecalcLayout();
          SelectMenuItem(new_edit_menu_item.ID);
          this.Refresh();
          this.IsModified = true;
        }
        else
          new_edit_menu_item.Dispose();
      }
      catch (Exception ex)
      {
        Rhino.Runtime.HostUtils.ExceptionReport(ex);
        MessageBox.Show(this.Parent,
                        Localization.LocalizeString("General exception caught while inserting item\n\n", 304) + ex.Message + "\n\n" + ex.StackTrace,
                        Localization.LocalizeString("Insert Item Exception", 305),
                        MessageBoxButtons.OK,
                        MessageBoxIcon.Asterisk);
      }
    }
    /// <summary>
    /// Inserting at the selected index places the new row above the selected one.
    /// </summary>
    private void toolStripMenuItemInsert_Click(object sender, EventArgs e)
    {
      int iSelectedIndex = ItemIndexFromID(m_idSelectedItem);
      if (iSelectedIndex >= 0)
      {
        InsertItemAt(iSelectedIndex);
      }
    }
    /// <summary>
    /// Separators need no dialog and are inserted at once at index, or appended when index is
    /// negative.
    /// </summary>
    private void InsertmSeporatorAt(int index)
    {
      try
      {
        MRuiCreateMenu newItem = new MRuiCreateMenu();
        newItem.m_bIsSeporator = true;
        newItem.m_idFile = UUID.Empty == m_RhinoMenus.m_idFile ? RuiFile.ID : m_RhinoMenus.m_idFile;
        newItem.m_idMenu = m_RhinoMenus.m_idMenu;
        newItem.m_iCustomMenuType = 6;
        newItem.m_bEnabled = true;
        EditMenuItem new_edit_menu_item = new EditMenuItem(m_ParentEditItem, this, newItem.m_idFile, newItem, true);
        new_edit_menu_item.ItemType = Rhino.UI.MenuItem.kItemType.separator;
        if (index < 0)
          m_EditMenuItems.Add(new_edit_menu_item);
        else
          m_EditMenuItems.Insert(index, new_edit_menu_item);
        RecalcLayout();
        SelectMenuItem(new_edit_menu_item.ID);
        this.Refresh();
        this.IsModified = true;
      }
      catch (Exception ex)
      {
        Rhino.Runtime.HostUtils.ExceptionReport(ex);
        MessageBox.Show(this.Parent,
                        Localization.LocalizeString("General exception caught while inserting separator\n\n", 306) + ex.Message + "\n\n" + ex.StackTrace,
                        Localization.LocalizeString("Insert Separator Exception", 307),
                        MessageBoxButtons.OK,
                        MessageBoxIcon.Asterisk);
      }
    }
    private void toolStripMenuItemInsertSep_Click(object sender, EventArgs e)
    {
      int iSelectedIndex = ItemIndexFromID(m_idSelectedItem);
      if (iSelectedIndex >= 0)
      {
        InsertmSeporatorAt(iSelectedIndex);
      }
    }
    /// <summary>
    /// Adds a submenu row whose nested MRuiCreateMenu has the same localized label and no items,
    /// gives it its own hidden panel, and opens the inline editor so the label can be typed at
    /// once.
    /// </summary>
    private void InsertSubMenuAt(int index)
    {
      try
      {
        MRuiCreateMenu newItem = new MRuiCreateMenu();
        newItem.m_bIsSeporator = false;
        newItem.m_idFile = UUID.Empty == m_RhinoMenus.m_idFile ? RuiFile.ID : m_RhinoMenus.m_idFile;
        newItem.m_idMenu = System.Guid.Empty;
        newItem.m_idMenuItem = System.Guid.Empty;
        newItem.m_sMenuString = Localization.LocalizeString("Sub Menu", 308);
        newItem.m_iCustomMenuType = 6;
        newItem.m_SubMenu = new MRuiCreateMenu();
        newItem.m_SubMenu.m_sMenuString = newItem.m_sMenuString;
        newItem.m_SubMenu.m_bIsSeporator = false;
        newItem.m_SubMenu.m_idFile = UUID.Empty == m_RhinoMenus.m_idFile ? RuiFile.ID : m_RhinoMenus.m_idFile;
        newItem.m_SubMenu.m_idMenu = System.Guid.Empty;
        newItem.m_SubMenu.m_idMenuItem = System.Guid.Empty;
        newItem.m_SubMenu.m_iCustomMenuType = 6;
        EditMenuItem new_edit_menu_item = new EditMenuItem(m_ParentEditItem, this, newItem.m_idFile, newItem, true);
        new_edit_menu_item.SubMenu = new SubMenuEditorUserControl();
        new_edit_menu_item.SubMenu.m_ParentSubMenu = this;
        new_edit_menu_item.SubMenu.Parent = this.Parent;
        new_edit_menu_item.SubMenu.Visible = false;
        new_edit_menu_item.SubMenu.Parent.Controls.Add(new_edit_menu_item.SubMenu);
        // LoadMenu on the nested menu decides from its file ID whether the new panel starts with a
        // placeholder row.
        new_edit_menu_item.SubMenu.LoadMenu(RuiFile, m_ParentEditItem, newItem.m_SubMenu, false);
        if (index < 0)
          m_EditMenuItems.Add(new_edit_menu_item);
        else
          m_EditMenuItems.Insert(index, new_edit_menu_item);
        RecalcLayout();
        SelectMenuItem(new_edit_menu_item.ID);
        this.Refresh();
        this.IsModified = true;
        // Runs after SelectMenuItem because selecting hides the editor; in the other order the
        // editor would be closed again at once.
        ShowSubMenuTextBox(ItemFromID(new_edit_menu_item.ID));
      }
      catch (Exception ex)
      {
        Rhino.Runtime.HostUtils.ExceptionReport(ex);
        MessageBox.Show(this.Parent,
                        Localization.LocalizeString("General exception caught while inserting sub menu\n\n", 309) + ex.Message + "\n\n" + ex.StackTrace,
                        Localization.LocalizeString("Insert Sub Menu Exception", 310),
                        MessageBoxButtons.OK,
                        MessageBoxIcon.Asterisk);
      }
    }
    private void toolStripMenuItemInsertSub_Click(object sender, EventArgs e)
    {
      int iSelectedIndex = ItemIndexFromID(m_idSelectedItem);
      if (iSelectedIndex >= 0)
      {
        InsertSubMenuAt(iSelectedIndex);
      }
    }
    /// <summary>
    /// Deletes the selected row only if it comes from the edited file, then selects the row that
    /// took its place. With rows A, B and the placeholder, deleting B at index 1 leaves two rows
    /// and selects the placeholder; deleting the only row of a one-row list leaves i at -1 and no
    /// selection.
    /// </summary>
    private void toolStripMenuItemDelete_Click(object sender, EventArgs e)
    {
      try
      {
        int i = ItemIndexFromID(m_idSelectedItem);
        if (i >= 0)
        {
          EditMenuItem emi = m_EditMenuItems[i];
          if (emi.IsFromEditRuiFile)
          {
            // The submenu panel is hidden here because after removal SelectMenuItem can no longer
            // find the old row to hide it.
            if (null != emi.SubMenu)
              emi.SubMenu.Visible = false;
            m_EditMenuItems.RemoveAt(i);
            // After RemoveAt, i points at the next row. When i is past the end, the selection
            // moves to the new last row.
            if (i >= m_EditMenuItems.Count)
              i--;
            if (i < 0)
              m_idSelectedItem = System.Guid.Empty;
            RecalcLayout();
            if (i >= 0)
              SelectMenuItem(m_EditMenuItems[i].ID);
            this.Refresh();
            this.IsModified = true;
          }
        }
      }
      catch (Exception ex)
      {
        Rhino.Runtime.HostUtils.ExceptionReport(ex);
        MessageBox.Show(this.Parent,
                        Localization.LocalizeString("General exception caught while deleting item\n\n", 311) + ex.Message + "\n\n" + ex.StackTrace,
                        Localization.LocalizeString("Delete Item Exception", 312),
                        MessageBoxButtons.OK,
                        MessageBoxIcon.Asterisk);
      }
    }
    private void toolStripMenuItemProperties_Click(object sender, EventArgs e)
    {
      EditMenuItem emi = SelectedMenuItem;
      if ( null != emi )
      {
        if (emi.IsFromEditRuiFile && false == emi.IsSubMenu)
        {
          // Properties can change the label and so the row width, hence the relayout after OK.
          if (DialogResult.OK == MenuItemPropertiesForm.Edit(this.Parent, this.RuiFile, ref emi))
          {
            RecalcLayout();
            this.Refresh();
          }
        }
      }
    }
    private void toolStripMenuItemPlugInProps_Click(object sender, EventArgs e)
    {
      EditMenuItem emi = SelectedMenuItem;
      if (null != emi)
      {
        if (emi.IsFromEditRuiFile && false == emi.IsSubMenu)
        {
          if (DialogResult.OK == MenuItemPluInProperties.Edit(this.Parent, this.RuiFile, ref emi))
          {
            RecalcLayout();
            this.Refresh();
          }
        }
      }
    }
    private void contextMenuStripAddItem_Closed(object sender, ToolStripDropDownClosedEventArgs e)
    {
      this.Refresh();
    }
    /// <summary>
    /// The add menu inserts before the placeholder: with three rows, index 2 pushes the placeholder
    /// to index 3.
    /// </summary>
    private void toolStripMenuItemMenuItem_Click(object sender, EventArgs e)
    {
      InsertItemAt(m_EditMenuItems.Count - 1);
    }
    private void toolStripMenuItemSeparator_Click(object sender, EventArgs e)
    {
      InsertmSeporatorAt(m_EditMenuItems.Count - 1);
    }
    private void toolStripMenuItemSubMenu_Click(object sender, EventArgs e)
    {
      InsertSubMenuAt(m_EditMenuItems.Count - 1);
    }
    /// <summary>
    /// Only submenu rows from the edited file are renamed inline; other rows use the properties
    /// dialog.
    /// </summary>
    private bool CanEditLabel(EditMenuItem emi)
    {
      return (null != emi && emi.IsFromEditRuiFile && emi.IsSubMenu);
    }
    /// <summary>
    /// Places the editor over the label area of the row, from the bitmap column to the drop-down
    /// edge and one pixel below the row top, selects its text and focuses it. m_TextBoxItem records
    /// which row the text will be written back to.
    /// </summary>
    private void ShowSubMenuTextBox(EditMenuItem item)
    {
      if (CanEditLabel(item))
      {
        m_TextBoxItem = item;
        this.textBoxSubMenu.Text = item.MenuItemTextString;
        this.textBoxSubMenu.Location = new Point(this.ClientRectangle.Left + this.BitmapColumnWidth, item.Rect.Top + 1);
        this.textBoxSubMenu.Width = m_iDropDownLeftEdge - textBoxSubMenu.Location.X;
        this.textBoxSubMenu.Height = item.Rect.Height - 1;
        this.textBoxSubMenu.SelectAll();
        this.textBoxSubMenu.Visible = true;        
        this.textBoxSubMenu.Select();
        this.textBoxSubMenu.Focus();
      }
    }
    /// <summary>
    /// Every way of hiding the editor commits through here. Escape clears m_TextBoxItem first, so
    /// cancelling commits nothing.
    /// </summary>
    private void textBoxSubMenu_VisibleChanged(object sender, EventArgs e)
    {
      if (false == this.textBoxSubMenu.Visible)
      {
        TextBoxSubMenuTextToEditItem();
        this.textBoxSubMenu.Text = String.Empty;
        this.m_TextBoxItem = null;
      }
    }
    private void textBoxSubMenu_Leave(object sender, EventArgs e)
    {
      if (this.textBoxSubMenu.Visible)
        this.textBoxSubMenu.Visible = false;
    }
    /// <summary>
    /// Writes the trimmed text to the row only when it is non-empty and differs case-sensitively
    /// from the current label, then marks both the control and the row modified. Returns whether
    /// anything changed.
    /// </summary>
    private bool TextBoxSubMenuTextToEditItem()
    {
      if (null != m_TextBoxItem && m_TextBoxItem.IsSubMenu)
      {
        string text = this.textBoxSubMenu.Text.Trim();
        if (String.IsNullOrEmpty(text) == false && String.Compare(text, m_TextBoxItem.MenuItemTextString, false) != 0)
        {
          this.IsModified = true;
          m_TextBoxItem.IsModified = true;
          m_TextBoxItem.MenuItemTextString = text;
          RecalcLayout();
          this.Refresh();
          return true;
        }
      }
      return false;
    }
    private void textBoxSubMenu_KeyDown(object sender, KeyEventArgs e)
    {
      if (e.KeyCode == Keys.Return)
      {
        e.SuppressKeyPress = true;
        // Enter closes the editor only after a real change; empty or unchanged text keeps it open.
        if (TextBoxSubMenuTextToEditItem())
        {
          m_TextBoxItem = null;
          this.textBoxSubMenu.Text = String.Empty;
          this.textBoxSubMenu.Visible = false;
          this.Focus();
        }
        return;
      }
      else if (e.KeyCode == Keys.Escape)
      {
        e.SuppressKeyPress = true;
        m_TextBoxItem = null;
        this.textBoxSubMenu.Text = String.Empty;
        this.textBoxSubMenu.Visible = false;
        this.Refresh();
        this.Focus();
      }
    }
    /// <summary>
    /// Setting true also marks the embedding editor modified; setting false touches only this
    /// panel. Child panels share this panel's parent, so they reach the same embedding editor.
    /// </summary>
    public bool IsModified
    {
      get { return m_bModified; }
      set
      {
        m_bModified = value;
        if (value && null != this.UserControlEmbeddedIn)
          this.UserControlEmbeddedIn.IsModified = true;
      }
    }
    private bool AddItemPlaceHolder
    {
      get { return m_bAddItemPlaceHolder; }
    }
    [Browsable(false)]
    public EditMenuItem ItemFromPoint(Point pt)
    {
      // Rows do not overlap, so the first row containing the point is the only one; points in the
      // margins return null.
      int i = ItemIndexFromPoint(pt);
      if (i >= 0)
        return m_EditMenuItems[i];
      return null;
    }
    [Browsable(false)]
    public UUID ItemIDFromPoint(Point pt)
    {
      EditMenuItem emi = ItemFromPoint(pt);
      if (null == emi)
        return System.Guid.Empty;
      return emi.ID;
    }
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
    public EditMenuItem ItemFromID(UUID id)
    {
      for (int i = 0; i < m_EditMenuItems.Count; i++)
      {
        if (m_EditMenuItems[i].ID == id)
          return m_EditMenuItems[i];
      }
      return null;
    }

    [Browsable(false)]
    public int ItemIndexFromID(UUID id)
    {
      for (int i = 0; i < m_EditMenuItems.Count; i++)
      {
        if (m_EditMenuItems[i].ID == id)
          return i;
      }
      return -1;
    }

    /// <summary>
    /// Space opens the inline editor as a keyboard alternative to clicking a selected submenu
    /// label.
    /// </summary>
    private void SubMenuEditorUserControl_KeyDown(object sender, KeyEventArgs e)
    {
      if (e.KeyCode == Keys.Space)
      {
        if (this.textBoxSubMenu.Visible == false && CanEditLabel(SelectedMenuItem))
          ShowSubMenuTextBox(SelectedMenuItem);
      }
    }
    [Browsable(false)]
    private MenuEditorUserControl UserControlEmbeddedIn
    {
      // Null when the parent is not a MenuEditorUserControl, in which case IsModified and
      // selection events stay local.
      get { return this.Parent as MenuEditorUserControl; }
    }

    public UUID ID
    {
      get { return m_ID; }
    }
    /// <summary>
    /// Renders the whole panel offscreen with the same paint routines, crops the dragged row into a
    /// floating image near the cursor, records the row's start index for OnDragOver, then runs the
    /// modal WinForms drag allowing Copy and Move. The image is removed both after the drag and on
    /// any exception, which is otherwise ignored.
    /// </summary>
    private void DoDragDrop(EditMenuItem item)
    {
      CleanUpMouseDownDragImage();
      try
      {
        if (null != item)
        {
          if (textBoxSubMenu.Visible)
            textBoxSubMenu.Visible = false;
          Bitmap bmpMenu;
          Graphics gMenu;
          Rectangle rClient = this.ClientRectangle;
          bmpMenu = new Bitmap(rClient.Width, this.ClientRectangle.Height, System.Drawing.Imaging.PixelFormat.Format32bppPArgb);
          gMenu = Graphics.FromImage(bmpMenu);
          gMenu.Clear(this.BackColor);
          PaintBackground(gMenu);
          PaintNotInDesignMode(gMenu);
          gMenu.Dispose();
          Rectangle rItem = item.Rect;
          // Cropping skips the row's top pixel so the image does not include the selection frame's
          // top line.
          rItem.Y += 1;
          rItem.Height -= 1;
          Bitmap bmpItem = new Bitmap(rItem.Width, rItem.Height, System.Drawing.Imaging.PixelFormat.Format32bppPArgb);
          gMenu = Graphics.FromImage(bmpItem);
          gMenu.DrawImage(bmpMenu, new Rectangle(0, 0, bmpItem.Width, bmpItem.Height), rItem, GraphicsUnit.Pixel);
          gMenu.Dispose();
          bmpMenu.Dispose();
          m_MouseDownDragImage = new Rhino.UI.Controls.ToolBarControlDragItemImage(bmpItem);
          SetMouseDownDragImageLocation();
          m_MouseDownDragImage.Opacity = 1.0;
          m_MouseDownDragImage.Show();
          this.Focus();
          // OnDragOver compares the hovered index with this to decide whether the marker goes
          // above or below.
          m_iOriginalDragPos = ItemIndexFromID(item.ID);
          base.DoDragDrop(item, DragDropEffects.Copy | DragDropEffects.Move);
          CleanUpMouseDownDragImage();
          m_bLeftMouseDown = false;
        }
      }
      catch
      {
        CleanUpMouseDownDragImage();
      }
    }
    /// <summary>
    /// Also resets both marker indexes to -1, so calling it at the start of a drag clears any stale
    /// marker.
    /// </summary>
    private void CleanUpMouseDownDragImage()
    {
      m_iTrackTop = m_iTrackBot = -1;      
      if (null != m_MouseDownDragImage)
      {
        if (m_MouseDownDragImage.Visible)
          m_MouseDownDragImage.Hide();
        m_MouseDownDragImage.Dispose();
        m_MouseDownDragImage = null;
      }
    }
    /// <summary>
    /// Keeps the drag image to the left of the cursor: its right edge ends 4 pixels left of the
    /// cursor position minus the hotspot. Called from OnGiveFeedback so it follows the mouse during
    /// the drag.
    /// </summary>
    private void SetMouseDownDragImageLocation()
    {
      if (null != m_MouseDownDragImage)
      {
        Point pt = Cursor.Position;
        if (Cursor.Current != null)
        {
          pt.X -= Cursor.Current.HotSpot.X + m_MouseDownDragImage.Width + 4;
          pt.Y -= Cursor.Current.HotSpot.Y;
        }
        m_MouseDownDragImage.Location = pt;
      }
    }
    /// <summary>
    /// Only rows owned by this panel count as row drags; data from any other source goes to the
    /// macro path instead.
    /// </summary>
    private EditMenuItem ExtractDragDropData(DragEventArgs e)
    {
      EditMenuItem data_item = e.Data.GetData(typeof(EditMenuItem)) as EditMenuItem;
      if (null != data_item && data_item.Owner == this)
        return data_item;
      return null;
    }
    private Macro ExtractDragDropMacro(DragEventArgs e)
    {
      return e.Data.GetData(typeof(Macro)) as Macro;
    }
    /// <summary>
    /// Chooses the effect and the insertion marker. KeyState bit 8 is the Ctrl key: Ctrl over a row
    /// means Copy, otherwise Move over a row when there is more than one row. Copy marks above the
    /// hovered row; Move marks below it when it lies after the start row and above it when before,
    /// and shows nothing on the start row or the last row. Dragging from row 1 over row 3 of five
    /// sets m_iTrackBot to 3.
    /// </summary>
    protected override void OnDragOver(DragEventArgs drgevent)
    {
      base.OnDragOver(drgevent);
      int iOldBot = m_iTrackBot;
      int iOldTop = m_iTrackTop;
      m_iTrackBot = m_iTrackTop = -1;
      drgevent.Effect = DragDropEffects.None;
      EditMenuItem item_data = ExtractDragDropData(drgevent);
      if ( null != item_data )
      {
        int iHotIndex = this.ItemIndexFromPoint(this.PointToClient(new Point(drgevent.X, drgevent.Y)));
        if ((8 == (drgevent.KeyState & 8)) && iHotIndex >= 0)
          drgevent.Effect = DragDropEffects.Copy;
        else if (iHotIndex >= 0 && m_EditMenuItems.Count > 1)
          drgevent.Effect = DragDropEffects.Move;
        if (drgevent.Effect == DragDropEffects.Copy && iHotIndex >= 0)
          m_iTrackTop = iHotIndex;
        else if (iHotIndex >= 0 && iHotIndex < (m_EditMenuItems.Count - 1))
        {
          if (iHotIndex > m_iOriginalDragPos)
            m_iTrackBot = iHotIndex;
          else if (iHotIndex < m_iOriginalDragPos)
            m_iTrackTop = iHotIndex;
        }
      }
      else
      {
        // A dragged macro can be copied into the menu anywhere over the panel.
        Macro macro = ExtractDragDropMacro(drgevent);
        if (null != macro)
          drgevent.Effect = DragDropEffects.Copy;
      }
      // Repaints only when the marker moved, since drag-over events arrive continuously.
      if (iOldTop != m_iTrackTop || iOldBot != m_iTrackBot)
        this.Refresh();
    }
    /// <summary>
    /// Applies a row move or copy, or inserts a dropped macro through InsertItemAt.
    /// </summary>
    protected override void OnDragDrop(DragEventArgs drgevent)
    {
      base.OnDragDrop(drgevent);
      m_bLeftMouseDown = false;
      EditMenuItem item_data = ExtractDragDropData(drgevent);
      if (null != item_data)
      {
        try
        {
          int iDropIndex = this.ItemIndexFromPoint(this.PointToClient(new Point(drgevent.X, drgevent.Y)));
          // A move onto the last row, the placeholder, becomes a move onto the row before it, so
          // data rows never end up after the placeholder.
          if (iDropIndex == m_EditMenuItems.Count - 1)
            iDropIndex -= 1;
          EditMenuItem emiDropHot = this.ItemFromIndex(iDropIndex);
          if (drgevent.Effect == DragDropEffects.Move && m_EditMenuItems.Count > 1)
          {
            if (null == emiDropHot || emiDropHot.ID != item_data.ID)
            {
              int iDrag = ItemIndexFromID(item_data.ID);
              bool bRefreshView = !(iDrag == iDropIndex);
              // Clearing the selection first makes the later SelectMenuItem see a change, so it
              // repaints and raises the selection event even though the dragged row was already
              // selected.
              if (bRefreshView)
                SelectMenuItem(System.Guid.Empty);
              if (iDrag < iDropIndex)
              {
                // Moving down: after RemoveAt the target shifts up one, so inserting at iDropIndex
                // puts the row after the hovered one; dragging 1 onto 3 in [0,1,2,3,4] gives
                // [0,2,3,1,4].
                m_EditMenuItems.RemoveAt(iDrag);
                m_EditMenuItems.Insert(iDropIndex, item_data);
              }
              else if (iDrag > iDropIndex)
              {
                // Moving up: inserting first shifts the original down one, hence RemoveAt(iDrag +
                // 1); dragging 3 onto 1 gives [0,3,1,2,4].
                m_EditMenuItems.Insert(iDropIndex, item_data);
                m_EditMenuItems.RemoveAt(iDrag + 1);
              }
              if (bRefreshView)
              {
                this.RecalcLayout();
                SelectMenuItem(item_data.ID);
                this.IsModified = true;
              }
            }
          }
          else if (drgevent.Effect == DragDropEffects.Copy)
          {
            // Copies use the raw hit index without the last-row adjustment; inserting at the
            // placeholder's index still places the copy before it.
            iDropIndex = this.ItemIndexFromPoint(this.PointToClient(new Point(drgevent.X, drgevent.Y)));
            EditMenuItem copy_of = item_data.NewCopyOf();
            if (null != copy_of)
            {
              // A copied submenu gets its own new panel loaded from the copied menu data.
              if (null != copy_of.RuiCreateMenu.m_SubMenu)
              {
                copy_of.SubMenu = new SubMenuEditorUserControl();
                copy_of.SubMenu.m_ParentSubMenu = this;
                copy_of.SubMenu.Parent = this.Parent;
                copy_of.SubMenu.Visible = false;
                copy_of.SubMenu.Parent.Controls.Add(copy_of.SubMenu);
                copy_of.SubMenu.LoadMenu(RuiFile, m_ParentEditItem, copy_of.RuiCreateMenu.m_SubMenu, false);
              }
              m_EditMenuItems.Insert(iDropIndex, copy_of);
              RecalcLayout();
              SelectMenuItem(copy_of.ID);
              IsModified = true;
            }
          }
        }
        catch (Exception ex)
        {
          Rhino.Runtime.HostUtils.ExceptionReport(ex);
        }
      }
      else
      {
        Macro macro = ExtractDragDropMacro(drgevent);
        if (null != macro)
          InsertItemAt(macro, ItemIndexFromPoint(this.PointToClient(new Point(drgevent.X, drgevent.Y))));
      }
    }
    protected override void OnGiveFeedback(GiveFeedbackEventArgs gfbevent)
    {
      base.OnGiveFeedback(gfbevent);
      SetMouseDownDragImageLocation();
    }
    /// <summary>
    /// Converts the rows into a Rhino.UI.Menu. The menu's GUID is the menu ID from the loaded data,
    /// or this panel's own m_ID when that ID is Empty. The loop stops one short of the end to leave
    /// out the trailing placeholder row, and rows that convert to null are skipped.
    /// </summary>
    public Rhino.UI.Menu NewRhinoUiMenu()
    {
      Rhino.UI.Menu menu = new Rhino.UI.Menu();
      menu.TextString = m_RhinoMenus.m_sMenuString;
      if (null != m_RhinoMenus && System.Guid.Empty != m_RhinoMenus.m_idMenu)
        menu.m_Guid = m_RhinoMenus.m_idMenu;
      else
        menu.m_Guid = ID;
      for (int i = 0, count = m_EditMenuItems.Count - 1; i < count; i++)
      {
        Rhino.UI.MenuItem item = m_EditMenuItems[i].NewRhinoUiMenuItem();
        if (null != item)
          menu.AddItem(item);
      }
      return menu;
    }
    /// <summary>
    /// Appends a pair for every row from the edited file: the nearest earlier row not from that
    /// file (null when there is none yet in this panel), then the row itself. Rhino rows with
    /// submenus are searched recursively. Rows [R1, E1, E2, R2, E3] give [R1, E1, R1, E2, R2, E3].
    /// </summary>
    public void BuildListOfItemsToAddToRhinoMenus(EditMenuItem parent_item, ref List<EditMenuItem> item_list)
    {
      EditMenuItem previous_parent = null;
      for (int i = 0; i < m_EditMenuItems.Count; i++)
      {
        EditMenuItem emi = m_EditMenuItems[i];
        if (emi.IsFromEditRuiFile)
        {
          item_list.Add(previous_parent);
          item_list.Add(emi);
        }
        else
        {
          previous_parent = emi;
          if (null != emi.SubMenu)
            emi.SubMenu.BuildListOfItemsToAddToRhinoMenus(emi, ref item_list);
        }
      }
    }
    /// <summary>
    /// Creates the rename text box and the two context menus and wires their handlers; AllowDrop is
    /// what lets the drag handlers above receive drops.
    /// </summary>
    private void InitializeComponent()
    {
      this.components = new System.ComponentModel.Container();
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SubMenuEditorUserControl));
      this.textBoxSubMenu = new System.Windows.Forms.TextBox();
      this.contextMenuStripDropDownArrow = new System.Windows.Forms.ContextMenuStrip(this.components);
      this.toolStripMenuItemInsert = new System.Windows.Forms.ToolStripMenuItem();
      this.toolStripMenuItemInsertSep = new System.Windows.Forms.ToolStripMenuItem();
      this.toolStripMenuItemInsertSub = new System.Windows.Forms.ToolStripMenuItem();
      this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
      this.toolStripMenuItemDelete = new System.Windows.Forms.ToolStripMenuItem();
      this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
      this.toolStripMenuItemProperties = new System.Windows.Forms.ToolStripMenuItem();
      this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
      this.toolStripMenuItemPlugInProps = new System.Windows.Forms.ToolStripMenuItem();
      this.contextMenuStripAddItem = new System.Windows.Forms.ContextMenuStrip(this.components);
      this.toolStripMenuItemMenuItem = new System.Windows.Forms.ToolStripMenuItem();
      this.toolStripMenuItemSeparator = new System.Windows.Forms.ToolStripMenuItem();
      this.toolStripMenuItemSubMenu = new System.Windows.Forms.ToolStripMenuItem();
      this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
      this.contextMenuStripDropDownArrow.SuspendLayout();
      this.contextMenuStripAddItem.SuspendLayout();
      this.SuspendLayout();
      // textBoxSubMenu
      this.textBoxSubMenu.AcceptsReturn = true;
      this.textBoxSubMenu.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
      resources.ApplyResources(this.textBoxSubMenu, "textBoxSubMenu");
      this.textBoxSubMenu.Name = "textBoxSubMenu";
      this.textBoxSubMenu.TabStop = false;
      this.textBoxSubMenu.VisibleChanged += new System.EventHandler(this.textBoxSubMenu_VisibleChanged);
      this.textBoxSubMenu.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBoxSubMenu_KeyDown);
      this.textBoxSubMenu.Leave += new System.EventHandler(this.textBoxSubMenu_Leave);
      // contextMenuStripDropDownArrow
      this.contextMenuStripDropDownArrow.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItemInsert,
            this.toolStripMenuItemInsertSep,
            this.toolStripMenuItemInsertSub,
            this.toolStripSeparator2,
            this.toolStripMenuItemDelete,
            this.toolStripSeparator1,
            this.toolStripMenuItemProperties,
            this.toolStripSeparator3,
            this.toolStripMenuItemPlugInProps});
      this.contextMenuStripDropDownArrow.Name = "contextMenuStripDropDownArrow";
      resources.ApplyResources(this.contextMenuStripDropDownArrow, "contextMenuStripDropDownArrow");
      this.contextMenuStripDropDownArrow.Closed += new System.Windows.Forms.ToolStripDropDownClosedEventHandler(this.contextMenuStripDropDownArrow_Closed);
      this.contextMenuStripDropDownArrow.Opening += new System.ComponentModel.CancelEventHandler(this.contextMenuStripDropDownArrow_Opening);
      // toolStripMenuItemInsert
      this.toolStripMenuItemInsert.Image = global::RhinoXmlUiDotNet.Properties.Resources.add_menu;
      this.toolStripMenuItemInsert.Name = "toolStripMenuItemInsert";
      resources.ApplyResources(this.toolStripMenuItemInsert, "toolStripMenuItemInsert");
      this.toolStripMenuItemInsert.Click += new System.EventHandler(this.toolStripMenuItemInsert_Click);
      // toolStripMenuItemInsertSep
      this.toolStripMenuItemInsertSep.Image = global::RhinoXmlUiDotNet.Properties.Resources.menu_separator;
      this.toolStripMenuItemInsertSep.Name = "toolStripMenuItemInsertSep";
      resources.ApplyResources(this.toolStripMenuItemInsertSep, "toolStripMenuItemInsertSep");
      this.toolStripMenuItemInsertSep.Click += new System.EventHandler(this.toolStripMenuItemInsertSep_Click);
      // toolStripMenuItemInsertSub
      this.toolStripMenuItemInsertSub.Image = global::RhinoXmlUiDotNet.Properties.Resources.menu_add_sub;
      this.toolStripMenuItemInsertSub.Name = "toolStripMenuItemInsertSub";
      resources.ApplyResources(this.toolStripMenuItemInsertSub, "toolStripMenuItemInsertSub");
      this.toolStripMenuItemInsertSub.Click += new System.EventHandler(this.toolStripMenuItemInsertSub_Click);
      // toolStripSeparator2
      this.toolStripSeparator2.Name = "toolStripSeparator2";
      resources.ApplyResources(this.toolStripSeparator2, "toolStripSeparator2");
      // toolStripMenuItemDelete
      this.toolStripMenuItemDelete.Image = global::RhinoXmlUiDotNet.Properties.Resources.menu_delete;
      this.toolStripMenuItemDelete.Name = "toolStripMenuItemDelete";
      resources.ApplyResources(this.toolStripMenuItemDelete, "toolStripMenuItemDelete");
      this.toolStripMenuItemDelete.Click += new System.EventHandler(this.toolStripMenuItemDelete_Click);
      // toolStripSeparator1
      this.toolStripSeparator1.Name = "toolStripSeparator1";
      resources.ApplyResources(this.toolStripSeparator1, "toolStripSeparator1");
      // toolStripMenuItemProperties
      this.toolStripMenuItemProperties.Image = global::RhinoXmlUiDotNet.Properties.Resources.properties;
      this.toolStripMenuItemProperties.Name = "toolStripMenuItemProperties";
      resources.ApplyResources(this.toolStripMenuItemProperties, "toolStripMenuItemProperties");
      this.toolStripMenuItemProperties.Click += new System.EventHandler(this.toolStripMenuItemProperties_Click);
      // toolStripSeparator3
      this.toolStripSeparator3.Name = "toolStripSeparator3";
      resources.ApplyResources(this.toolStripSeparator3, "toolStripSeparator3");
      // toolStripMenuItemPlugInProps
      this.toolStripMenuItemPlugInProps.Image = global::RhinoXmlUiDotNet.Properties.Resources.PlugIn16x16;
      this.toolStripMenuItemPlugInProps.Name = "toolStripMenuItemPlugInProps";
      resources.ApplyResources(this.toolStripMenuItemPlugInProps, "toolStripMenuItemPlugInProps");
      this.toolStripMenuItemPlugInProps.Click += new System.EventHandler(this.toolStripMenuItemPlugInProps_Click);
      // contextMenuStripAddItem
      this.contextMenuStripAddItem.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItemMenuItem,
            this.toolStripMenuItemSeparator,
            this.toolStripMenuItemSubMenu});
      this.contextMenuStripAddItem.Name = "contextMenuStrip1";
      resources.ApplyResources(this.contextMenuStripAddItem, "contextMenuStripAddItem");
      this.contextMenuStripAddItem.Closed += new System.Windows.Forms.ToolStripDropDownClosedEventHandler(this.contextMenuStripAddItem_Closed);
      // toolStripMenuItemMenuItem
      this.toolStripMenuItemMenuItem.Image = global::RhinoXmlUiDotNet.Properties.Resources.add_menu;
      this.toolStripMenuItemMenuItem.Name = "toolStripMenuItemMenuItem";
      resources.ApplyResources(this.toolStripMenuItemMenuItem, "toolStripMenuItemMenuItem");
      this.toolStripMenuItemMenuItem.Click += new System.EventHandler(this.toolStripMenuItemMenuItem_Click);
      // toolStripMenuItemSeparator
      this.toolStripMenuItemSeparator.Image = global::RhinoXmlUiDotNet.Properties.Resources.menu_separator;
      this.toolStripMenuItemSeparator.Name = "toolStripMenuItemSeparator";
      resources.ApplyResources(this.toolStripMenuItemSeparator, "toolStripMenuItemSeparator");
      this.toolStripMenuItemSeparator.Click += new System.EventHandler(this.toolStripMenuItemSeparator_Click);
      // toolStripMenuItemSubMenu
      this.toolStripMenuItemSubMenu.Image = global::RhinoXmlUiDotNet.Properties.Resources.menu_add_sub;
      this.toolStripMenuItemSubMenu.Name = "toolStripMenuItemSubMenu";
      resources.ApplyResources(this.toolStripMenuItemSubMenu, "toolStripMenuItemSubMenu");
      this.toolStripMenuItemSubMenu.Click += new System.EventHandler(this.toolStripMenuItemSubMenu_Click);
      // toolTip1
      this.toolTip1.IsBalloon = true;
      // SubMenuEditorUserControl
      this.AllowDrop = true;
      resources.ApplyResources(this, "$this");
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.BackColor = System.Drawing.SystemColors.Window;
      this.Controls.Add(this.textBoxSubMenu);
      this.ForeColor = System.Drawing.SystemColors.MenuText;
      this.Name = "SubMenuEditorUserControl";
      this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.SubMenuEditorUserControl_KeyDown);
      this.contextMenuStripDropDownArrow.ResumeLayout(false);
      this.contextMenuStripAddItem.ResumeLayout(false);
      this.ResumeLayout(false);
      this.PerformLayout();
    }
    #region MEMBERS
    /// <summary>
    /// Where the left button went down, used for the drag-start distance.
    /// </summary>
    private Point m_MouseDownPoint = Point.Empty;
    private bool m_bLeftMouseDown = false;
    /// <summary>
    /// Floating window showing the dragged row; null when no drag is in progress.
    /// </summary>
    private ToolBarControlDragItemImage m_MouseDownDragImage;
    /// <summary>
    /// Index of the dragged row at drag start; OnDragOver uses it to choose the marker side.
    /// </summary>
    private int m_iOriginalDragPos = -1;
    /// <summary>
    /// Row indexes for the drag insertion marker, -1 when none; set by OnDragOver and cleared by
    /// CleanUpMouseDownDragImage.
    /// </summary>
    private int m_iTrackTop = -1;
    private int m_iTrackBot = -1;

    private RuiFile m_RuiFile;
    private MRuiCreateMenu m_RhinoMenus;
    private EditMenuItem m_ParentEditItem;
    private Rectangle m_rMenuHeaderRectangle = Rectangle.Empty;
    /// <summary>
    /// Default that the constructor replaces with the value derived from the bitmap and text box
    /// heights.
    /// </summary>
    private readonly int m_iLineHeight = 22;
    /// <summary>
    /// X coordinate where the drop-down column starts; clicks and hover to its right belong to the
    /// drop-down button.
    /// </summary>
    private int m_iDropDownLeftEdge;
    /// <summary>
    /// Hover, selection and drop-down hover are stored as row IDs, which stay valid when rows are
    /// reordered; Empty means none.
    /// </summary>
    private UUID m_idHotItem = UUID.Empty;
    private UUID m_idSelectedItem = UUID.Empty;
    private UUID m_idMouseOverDropDown = UUID.Empty;
    /// <summary>
    /// Drives both the bitmap column width and the minimum line height.
    /// </summary>
    private readonly Size m_BitmapSize = new Size(16, 16);
    /// <summary>
    /// Rows in display order; the last row is normally the add-item placeholder.
    /// </summary>
    private readonly List<EditMenuItem> m_EditMenuItems = new List<EditMenuItem>();
    private bool m_bModified;
    /// <summary>
    /// When set, clicking the placeholder row does not open the add menu; LoadMenu passes it to
    /// every child panel.
    /// </summary>
    private bool m_bAddItemPlaceHolder;
    /// <summary>
    /// Row being renamed inline; null whenever the editor is closed or the edit is cancelled.
    /// </summary>
    private EditMenuItem m_TextBoxItem;
    /// <summary>
    /// Panel that opened this one; the Left key returns focus to it.
    /// </summary>
    private SubMenuEditorUserControl m_ParentSubMenu;
    /// <summary>
    /// Fallback GUID for NewRhinoUiMenu when the loaded menu has no ID of its own.
    /// </summary>
    private readonly UUID m_ID = UUID.NewGuid();
    private System.ComponentModel.IContainer components;
    private TextBox textBoxSubMenu;
    private ContextMenuStrip contextMenuStripDropDownArrow;
    private ToolStripMenuItem toolStripMenuItemProperties;
    private ToolStripMenuItem toolStripMenuItemDelete;
    private ToolStripSeparator toolStripSeparator2;
    private ToolStripSeparator toolStripSeparator1;
    private ToolStripMenuItem toolStripMenuItemInsert;
    private ToolStripMenuItem toolStripMenuItemInsertSep;
    private ToolStripMenuItem toolStripMenuItemInsertSub;
    private ContextMenuStrip contextMenuStripAddItem;
    private ToolStripMenuItem toolStripMenuItemMenuItem;
    private ToolStripMenuItem toolStripMenuItemSeparator;
    private ToolStripMenuItem toolStripMenuItemSubMenu;
    private ToolStripMenuItem toolStripMenuItemPlugInProps;
    private ToolStripSeparator toolStripSeparator3;
    private ToolTip toolTip1;
    #endregion
  }
}
