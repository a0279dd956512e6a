/*
 * An owner-drawn details ListView that lists toolbar groups and toolbars from the RUI files in
 * RuiEnvironment.FileCollection, and works in one of two modes chosen by the caller. LoadShowFiles
 * lists each file's groups and toolbars, and a click toggles a group's visibility, first tearing a
 * lone toolbar off into a new group. LoadAddOrRemoveToGroup targets one ToolBarGroup: it lists
 * toolbars, checks those already in the group, and a click adds or removes them. Two parallel
 * lists map imported copies back to their source toolbars, so a re-added tab returns near its old
 * position. Click hit-testing and drawing share GetDrawRectangles, so the check column that is
 * drawn is also the one that is clicked.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Rhino;
using Rhino.DocObjects;
using Rhino.UI;
using Rhino.UI.Controls.Drawing;
using ToolBar = Rhino.UI.ToolBar;
using Font = System.Drawing.Font;
using ApplicationSettings = Rhino.ApplicationSettings;

namespace RhinoXmlUiDotNet
{
  internal class ToolBarsAndGroupsListView : ListView
  {
    /// <summary>
    /// Orders groups and toolbars by display text, ignoring case under the invariant culture. Null
    /// objects sort first, and objects of any other type compare with null text.
    /// </summary>
    private class CompareToolBarObject : IComparer<object>
    {
      public int Compare(object x, object y)
      {
        if (x == null && y == null)
          return 0;
        if (x == null)
          return -1;
        if (y == null)
          return 1;

        return string.Compare(TextFromObject(x), TextFromObject(y), StringComparison.InvariantCultureIgnoreCase);
      }

      public string TextFromObject(object obj)
      {
        var tbg = obj as ToolBarGroup;
        if (tbg != null)
          return tbg.TextString;

        var tb = obj as ToolBar;
        if (tb != null)
          return tb.TextString;

        return null;
      }
    }

    /// <summary>
    /// Chooses what a left click on an item does in ToolBarsListView_MouseClick.
    /// </summary>
    public enum MouseClickActionType
    {
      Nothing,
      ToggleVisibleState,
      AddOrRemove
    }

    public MouseClickActionType MouseClickAction { get; set; }
    /// <summary>
    /// When true, hovering selects the item under the mouse, in toggle mode a click anywhere on the
    /// item toggles it, and unchecked items draw no check image.
    /// </summary>
    public bool MouseOverSelect { get; set; }

    /// <summary>
    /// Parallel to GroupRemapToolBarList: entry i of each starts as the group's i-th toolbar in tab
    /// order. The remap entry is replaced by the source toolbar when the group's toolbar was
    /// imported from another file.
    /// </summary>
    public readonly List<ToolBar> GroupToolBarList = new List<ToolBar>();
    public readonly List<ToolBar> GroupRemapToolBarList = new List<ToolBar>();

    public ToolBarsAndGroupsListView()
    {
      // Owner drawing repaints every item, so double buffering avoids flicker and ResizeRedraw
      // repaints the whole control on resize.
      DoubleBuffered = ResizeRedraw = true;
      
      // Goes through the Font override, so BoldFont exists before any item is drawn.
      Font = SystemFonts.MenuFont;
      InitializeComponent();
    }

    public void LoadShowFiles(bool groupWhenOnlyOneFileIsOpen = false)
    {
      // With no Group, ToolBarInSourceGroup returns false, which puts the control in show mode.
      Group = null;
      Items.Clear();

      RuiFile[] rui_files = RuiEnvironment.FileCollection.GetSortedList();
      GroupNameCount = 0;
      foreach (RuiFile rui_file in rui_files)
      {
        // Headers appear only when more than one file is open or the caller forces them. With one
        // file and the default argument, items are added without a ListViewGroup.
        LoadShowFile(rui_file, (groupWhenOnlyOneFileIsOpen || rui_files.Length > 1));
      }
    }

    public void LoadShowFile(RuiFile file, bool addToGroup)
    {
      string textString = file.FileAlias;
      // The default RUI file is shown under a localized name instead of its alias.
      if (file.FileName.Equals(ApplicationSettings.FileSettings.DefaultRuiFile, StringComparison.InvariantCultureIgnoreCase))
        textString = Localization.LocalizeString("Rhino Toolbars", 216);

      ListViewGroup lvg = null;
      if (addToGroup)
      {
        lvg = new ListViewGroup(textString, HorizontalAlignment.Left);
        // GroupNameCount was reset by LoadShowFiles, so names are unique across all files loaded
        // in one pass.
        lvg.Name = "listViewGroupGroups" + GroupNameCount++;
        Groups.Add(lvg);
      }

      // Get the sorted list
      var tbg_list = file.GetSortedToolbarAndGroupList();

      foreach (object obj in tbg_list)
      {
        string text = RuiFile.TextFromObject(obj);
        if (text == null)
          continue;

        var tbg = obj as ToolBarGroup;
        // A group with several tabs gets the localized tab count appended, so a group with 3 tabs
        // reads as its text followed by "(3 tabs)".
        if (tbg != null && tbg.Count > 1)
          text = text + " " + string.Format(Localization.LocalizeString("({0} tabs)", 217), tbg.Count);

        var lvi = new ListViewItem(text, lvg);
        // Items.Add returns the item that was added, and the following settings are applied to it.
        lvi = Items.Add(lvi);
        lvi.ToolTipText = text;
        lvi.Tag = obj;

        // Only groups carry a visibility check. Plain toolbar items stay unchecked until a click
        // tears them off into a group.
        if (tbg != null)
          lvi.Checked = tbg.Visible;
      }
    }

    /// <summary>
    /// Returns true whenever either object is given, even if the tear-off yields no group, so the
    /// caller always redraws the item.
    /// </summary>
    public bool OnClickedOnToggleVisible(ListViewItem item, ToolBarGroup toolBarGroup, ToolBar toolBar)
    {
      if (toolBarGroup == null && toolBar == null)
        return false;

      // Tear off to make group, if we have no group
      if (toolBarGroup == null)
      {
        // Tear-off wraps the standalone toolbar in a new group. Retagging the item makes later
        // clicks and drawing treat it as that group.
        toolBarGroup = toolBar.File.ToolBarGroups.TearOffToolBar(toolBar.ID);
        if (toolBarGroup != null)
          item.Tag = toolBarGroup;
      }

      if (toolBarGroup != null)
      {
        toolBarGroup.Visible = !toolBarGroup.Visible;
        item.Checked = toolBarGroup.Visible;
      }

      return true;
    }

    public void LoadAddOrRemoveToGroup(ToolBarGroup group)
    {
      Group = group;
      Items.Clear();

      {
        // Records the group's toolbars in tab order into both lists, so the two lists share the
        // same indices.
        foreach (ToolBarGroupItem tbgItem in Group)
        {
          ToolBar tb = tbgItem.ToolBar();
          if (tb != null)
          {
            GroupToolBarList.Add(tb);
            GroupRemapToolBarList.Add(tb);
          }
        }

        RuiFile[] ruiFiles = RuiEnvironment.FileCollection.GetSortedList();
        for (int i = 0; i < ruiFiles.Length; i++)
        {
          RuiFile ruiFile = ruiFiles[i];

          string textString = ruiFile.FileAlias;
          if (ruiFile.FileName.Equals(ApplicationSettings.FileSettings.DefaultRuiFile, StringComparison.InvariantCultureIgnoreCase))
            textString = Localization.LocalizeString("Rhino Toolbars", 218);

          // Headers are shown only for several files and are named by file index.
          ListViewGroup lvg = ruiFiles.Length > 1 ? new ListViewGroup(textString, HorizontalAlignment.Left) : null;
          if (lvg != null)
          {
            lvg.Name = "listViewGroupGroups" + i;
            Groups.Add(lvg);
          }

          List<ToolBar> toolBars = ruiFile.ToolBars.GetSortedList();
          if (toolBars != null)
          {
            foreach (ToolBar toolBar in toolBars)
            {
              // A toolbar imported from another file is not listed itself. If it belongs to the
              // group, its slot in the remap list takes the source toolbar, which is listed when
              // its own file is processed. AddToolBarToGroup can then find that source toolbar's
              // original tab position.
              RuiFile srcRuiFile = RuiEnvironment.FileCollection.File(toolBar.ImportedFromFile);
              if (srcRuiFile != null)
              {
                ToolBar remaptoolBar = srcRuiFile.ToolBars.ItemFrom(toolBar.ImportedFromItem);
                if (remaptoolBar != null)
                {
                  int toolBarIndex = GroupToolBarList.IndexOf(toolBar);
                  if (toolBarIndex >= 0)
                    GroupRemapToolBarList[toolBarIndex] = remaptoolBar;
                  continue;
                }
              }

              ListViewItem lvi = new ListViewItem(toolBar.TextString, lvg);
              lvi = Items.Add(lvi);

              // Toolbars already in the group show checked and grayed.
              bool sourceGroup = ToolBarInSourceGroup(toolBar);
              if (sourceGroup)
              {
                lvi.Checked = true;
                lvi.ForeColor = SystemColors.GrayText;
              }

              lvi.ToolTipText = lvi.Text;
              lvi.Tag = toolBar;
            }
          }
        }
      }
    }

    public bool ItemInSourceGroup(ListViewItem item)
    {
      return ToolBarInSourceGroup(ToolBarFromItem(item));
    }

    /// <summary>
    /// Membership is tested through Group's file. If that file holds a copy imported from this
    /// toolbar's file and ID, the copy is looked up in the group; otherwise the toolbar's own ID
    /// is. The result is false when Group or the toolbar is null.
    /// </summary>
    public bool ToolBarInSourceGroup(ToolBar toolBar)
    {
      ToolBarGroupItem tbgItem = null;

      if (toolBar != null && Group != null)
      {
        int index = Group.File.ToolBars.IndexOfImportedItem(toolBar.File.ID, toolBar.ID);
        ToolBar remappedToolBar = Group.File.ToolBars.ItemFrom(index);
        if (remappedToolBar != null)
          tbgItem = Group.ItemFromToolBar(remappedToolBar.ID);
        else
          tbgItem = Group.ItemFromToolBar(toolBar.ID);
      }

      return (null != tbgItem);
    }

    /// <summary>
    /// Adds the toolbar if it is not in the group and removes it if it is. The check is then
    /// recomputed from the group instead of flipped, so a failed change leaves the box matching the
    /// group. A group item returns false.
    /// </summary>
    protected bool OnClickedOnAddOrRemove(ListViewItem item, ToolBarGroup toolBarGroup, ToolBar toolBar)
    {
      bool rc = false;
      if (toolBar != null && ToolBarInSourceGroup(toolBar))
        rc = RemoveToolBarFromGroup(toolBar);
      else if (toolBar != null)
        rc = AddToolBarToGroup(toolBar);
      item.Checked = ItemInSourceGroup(item);
      return rc;
    }

    private bool RemoveToolBarFromGroup(ToolBar toolBar)
    {
      if (Group == null)
        return false;
      return Group.DeleteItem(toolBar);
    }

    private bool AddToolBarToGroup(ToolBar toolBar)
    {
      if (Group == null)
        return false;

      // For a toolbar that was originally at tab i, the insert index is the number of original
      // tabs before i that are still in the group. For example, with original tabs A, B and C and
      // with B removed, re-adding C counts only A and inserts it at index 1, right after A.
      int index = GroupRemapToolBarList.IndexOf(toolBar);
      if (index >= 0)
      {
        int remapDestinationIndex = index;
        index = 0;
        for (int i = 0; i < remapDestinationIndex; i++)
        {
          if (null != Group.ItemFromToolBar(GroupToolBarList[i].ID))
            index++;
        }
      }

      ToolBarGroupItem tgbItem = Group.AddToolBarAtIndex(toolBar, index);
      if (tgbItem == null)
        return false;

      // The newly inserted tab becomes the group's active tab.
      Group.ActiveGroupItem = tgbItem.ID;
      return true;
    }

    #region ClientSize and Height

    /// <summary>
    /// Measures the height by adding numberOfItems placeholder items and taking the last one's
    /// bottom plus the frame thickness. A last bottom of 100 with a frame of 4 gives a height of
    /// 104. Items.Clear then removes every item, including any loaded ones, so call this before
    /// loading. Passing zero or less leaves Items empty, and indexing Items.Count - 1 then fails.
    /// </summary>
    public void SetHeightToNumberOfItems(int numberOfItems)
    {
      for (int i = 0; i < numberOfItems; i++)
      {
        Items.Add(i.ToString());
      }
      int frameHeight = Bounds.Height - ClientRectangle.Height;
      Height = Items[Items.Count - 1].Bounds.Bottom + frameHeight;
      Items.Clear();
    }

    #endregion

    #region Drawing

    #region Font

    protected Font BoldFont;
    /// <summary>
    /// Keeps BoldFont in step with the control font. The previous bold font is disposed on each
    /// set, and a null font leaves no bold font.
    /// </summary>
    public override Font Font
    {
      get
      {
        return base.Font;
      }
      set
      {
        base.Font = value;

        if (BoldFont != null)
        {
          BoldFont.Dispose();
          BoldFont = null;
        }

        if (value != null)
          BoldFont = new Font(value, FontStyle.Bold);
      }
    }

    #endregion

    /// <summary>
    /// The group edited in add-or-remove mode, and null in show mode.
    /// </summary>
    protected ToolBarGroup Group { get; set; }

    protected int GroupNameCount { get; set; }

    public ToolBar ToolBarFromItem(ListViewItem lvi)
    {
      if (lvi == null)
        return null;

      return (lvi.Tag as ToolBar);
    }

    public ToolBarGroup ToolBarGroupFromItem(ListViewItem lvi)
    {
      if (lvi == null)
        return null;

      return (lvi.Tag as ToolBarGroup);
    }

    #region Drawing

    private void ToolBarsListView_MouseClick(object sender, MouseEventArgs e)
    {
      // Only left clicks act, and only when a click action is set.
      if (MouseClickAction == MouseClickActionType.Nothing ||
          e.Button != MouseButtons.Left)
        return;

      ListViewHitTestInfo hitTestInfo = HitTest(e.Location);

      if (hitTestInfo.Item == null)
        return;

      ToolBarGroup tbg = ToolBarGroupFromItem(hitTestInfo.Item);
      ToolBar tb = ToolBarFromItem(hitTestInfo.Item);
      if (tbg == null && tb == null)
        return;

      bool update = false;
      switch (MouseClickAction)
      {
        case MouseClickActionType.ToggleVisibleState:
          if (MouseOverSelect)
            update = OnClickedOnToggleVisible(hitTestInfo.Item, tbg, tb);
          else
          {
            Rectangle boundsRectangle;
            Rectangle imageRectangle;
            Rectangle checkRectangle;
            Rectangle textRectangle;
            GetDrawRectangles(hitTestInfo.Item, out boundsRectangle, out imageRectangle, out checkRectangle, out textRectangle);

            // Without hover selection, only clicks at or left of the check column's right edge
            // toggle the item; clicks on the text just select it.
            if (e.X <= checkRectangle.Right)
              update = OnClickedOnToggleVisible(hitTestInfo.Item, tbg, tb);
          }
          break;
        case MouseClickActionType.AddOrRemove:
          update = OnClickedOnAddOrRemove(hitTestInfo.Item, tbg, tb);
          break;
      }

      // Repaints only the clicked item so its new check state shows.
      if (update)
        RedrawItems(hitTestInfo.Item.Index, hitTestInfo.Item.Index, true);
    }

    private void ToolBarsListView_MouseMove(object sender, MouseEventArgs e)
    {
      if (MouseOverSelect)
      {
        ListViewHitTestInfo hitTestInfo = HitTest(e.Location);
        if (hitTestInfo.Item != null)
          hitTestInfo.Item.Focused = hitTestInfo.Item.Selected = true;
      }
    }

    /// <summary>
    /// Custom-paints an item whose toolbar is known, using the active tab's toolbar for a group.
    /// Any other item keeps default drawing, because DrawDefault is cleared only after painting.
    /// </summary>
    private void ToolBarsListView_DrawItem(object sender, DrawListViewItemEventArgs e)
    {
      e.DrawDefault = true;
      ToolBar tb = ToolBarFromItem(e.Item);

      if (tb == null)
      {
        ToolBarGroup tbg = ToolBarGroupFromItem(e.Item);
        if (tbg != null)
        {
          ToolBarGroupItem tbgItem = tbg.ActiveGroupItemObject;
          if (tbgItem != null)
            tb = tbgItem.ToolBar();
        }
      }

      if (tb == null)
        return;

      Rectangle boundsRectangle;
      Rectangle imageRectangle;
      Rectangle checkRectangle;
      Rectangle textRectangle;
      GetDrawRectangles(e.Item, out boundsRectangle, out imageRectangle, out checkRectangle, out textRectangle);

      if (e.Item.Selected)
      {
        // Shrinking by one pixel keeps the gradient and its border inside the item bounds.
        boundsRectangle.Inflate(-1, -1);
        using (Brush brush = new System.Drawing.Drawing2D.LinearGradientBrush(
            boundsRectangle,
            ProfessionalColors.MenuItemSelectedGradientBegin, // Color1
            ProfessionalColors.MenuItemSelectedGradientEnd,   // Color2
            System.Drawing.Drawing2D.LinearGradientMode.Vertical))
          e.Graphics.FillRectangle(brush, boundsRectangle);
        e.Graphics.DrawRectangle(SystemPens.MenuHighlight, boundsRectangle);
      }

      DrawItemTextAndCheck(e.Graphics, e.Item, textRectangle, checkRectangle);

      DrawItemImage(e.Graphics, tb, imageRectangle);

      e.DrawDefault = false;
    }

    /// <summary>
    /// Lays the item out left to right: a check column as wide as the check bitmap, an image column
    /// as wide as a small bitmap plus CheckMargin, and text for the rest. If both bitmaps are 16
    /// wide and the item spans 0 to 300, the check column covers 0 to 16, the image column 16 to
    /// 34, and the text 34 to 300.
    /// </summary>
    private void GetDrawRectangles(ListViewItem item, out Rectangle bounds, out Rectangle imageRectangle, out Rectangle checkRectangle, out Rectangle textRectangle)
    {
      bounds = item.GetBounds(ItemBoundsPortion.Entire);

      checkRectangle = bounds;
      checkRectangle.Width = CheckBitmap.Width;

      imageRectangle = new Rectangle(
        checkRectangle.Right,
        bounds.Top,
        BitmapCollections.BitmapSize(BitmapCollections.BitmapCollectionID.Small).Width + CheckMargin,
        bounds.Height);

      textRectangle = new Rectangle(
        imageRectangle.Right,
        bounds.Top,
        bounds.Right - imageRectangle.Right,
        bounds.Height);
    }

    private Bitmap CheckBitmap
    {
      get { return Properties.Resources.menu_check_black_simple; }
    }
    private Bitmap UnCheckdBitmap
    {
      get { return Properties.Resources.menu_unchecked_black_simple; }
    }
    private int CheckMargin
    {
      get { return 2; }
    }

    private void DrawItemTextAndCheck(Graphics g, ListViewItem item, Rectangle textRectangle, Rectangle checkRectangle)
    {
      bool isChecked = (null != item && item.Checked);

      Image checkImage = isChecked ? CheckBitmap : null;
      // Without hover selection, unchecked items show an empty box instead of nothing.
      if (!MouseOverSelect)
      {
        if (null == checkImage)
          checkImage = UnCheckdBitmap;
      }

      if (checkImage != null)
        RhUiUtils.DrawImageCentered(g, checkImage, checkRectangle);

      if (item == null || string.IsNullOrWhiteSpace(item.Text))
        return;

      using (StringFormat sf = new StringFormat())
      {
        sf.Alignment = StringAlignment.Near;
        sf.LineAlignment = StringAlignment.Center;
        sf.Trimming = StringTrimming.EllipsisCharacter;

        g.TextRenderingHint = System.Drawing.Text.TextRenderingHint.ClearTypeGridFit;
        var font = SystemFonts.MenuFont;
        // Checked items are drawn in bold when a bold font exists.
        if (isChecked && BoldFont != null)
          font = BoldFont;

        // Leaves two pixels of padding on each side of the text.
        textRectangle.Inflate(-2 * 1, 0);
        g.DrawString(item.Text, font, SystemBrushes.MenuText, textRectangle, sf);
      }
    }

    private void DrawItemImage(Graphics g, ToolBar toolBar, Rectangle imageRectangle)
    {
      if (toolBar == null)
        return;

      Bitmap bitmap = toolBar.File.Bitmaps.CachedExtractedBitmap(BitmapCollections.BitmapCollectionID.Small, toolBar.BitmapID, false);
      if (bitmap == null)
        return;

      Point dp = imageRectangle.Location;
      // A bitmap shorter than the row is centered vertically. A taller one is drawn unscaled from
      // the top.
      if (bitmap.Height < imageRectangle.Height)
        dp.Y += (imageRectangle.Height - bitmap.Height) / 2;

      g.DrawImageUnscaled(bitmap, dp);
    }

    private void ToolBarsListView_ClientSizeChanged(object sender, EventArgs e)
    {
      if (null != BackgroundImage)
      {
        // The background bitmap is rebuilt only when it becomes shorter than the client area.
        if (BackgroundImage.Height < ClientRectangle.Height)
        {
          Image oldImage = BackgroundImage;
          BackgroundImage = null;
          oldImage.Dispose();
        }
      }

      if (null == BackgroundImage)
      {
        // The bitmap spans the check and image columns plus two margins and is ten times the
        // control height, filled with the Control color.
        BackgroundImage = new Bitmap(CheckBitmap.Width + BitmapCollections.BitmapSize(BitmapCollections.BitmapCollectionID.Small).Width + CheckMargin + CheckMargin, Height * 10, System.Drawing.Imaging.PixelFormat.Format32bppPArgb);
        using (Graphics g = Graphics.FromImage(BackgroundImage))
          g.Clear(SystemColors.Control);
      }

      // Stretches the single column to the client width, so rows and hit-testing cover the full
      // width.
      columnHeaderToolBars.Width = ClientRectangle.Width;
    }
    #endregion

    #endregion Drawing

    #region Component Designer generated code

    private IContainer components;
    private ImageList imageList;
    private ColumnHeader columnHeaderToolBars;

    /// <summary> 
    /// Clean up any resources being used.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
      // BoldFont is released only on an explicit dispose, together with the designer components.
      if (disposing && (components != null))
      {
        components.Dispose();

        if (BoldFont != null)
        {
          BoldFont.Dispose();
          BoldFont = null;
        }
      }
      base.Dispose(disposing);
    }

    /// <summary> 
    /// Required method for Designer support - do not modify 
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent()
    {
      components = new System.ComponentModel.Container();
      imageList = new ImageList(components);
      columnHeaderToolBars = new ColumnHeader();
      SuspendLayout();
      // 
      // imageList
      // 
      imageList.ColorDepth = ColorDepth.Depth32Bit;
      imageList.ImageSize = new System.Drawing.Size(16, 20);
      imageList.TransparentColor = Color.Transparent;
      // 
      // columnHeaderToolBars
      // 
      Columns.AddRange(new[] { columnHeaderToolBars });
      // 
      // ToolBarsAndGroupsListView
      // 
      FullRowSelect = true;
      HeaderStyle = ColumnHeaderStyle.None;
      HideSelection = false;
      MultiSelect = false;
      OwnerDraw = true;
      Size = new System.Drawing.Size(336, 541);
      SmallImageList = imageList;
      View = View.Details;
      DrawItem += new DrawListViewItemEventHandler(ToolBarsListView_DrawItem);
      ClientSizeChanged += new EventHandler(ToolBarsListView_ClientSizeChanged);
      MouseClick += new MouseEventHandler(ToolBarsListView_MouseClick);
      MouseMove += new MouseEventHandler(ToolBarsListView_MouseMove);
      ResumeLayout(false);
    }

    #endregion
  }
}
