/*
 * Builds one reusable context menu that lists the entries of a toolbar group (the chevron menu) or
 * the items of a single toolbar, with linked toolbars nested as submenus. Both show methods start
 * by calling CleanUp and then fill m_ChevronMenu, either directly or through AddItems and
 * AddMenuItem. The menu is then shown next to the owning control. Clicks come back through
 * ChevronMenu_Click, which switches the group's active item, opens the button editor or runs the
 * chosen macro, and then calls CleanUp again. m_GuidFistTB and m_ToolBarsInMenu carry state across
 * one recursive AddItems walk so that chains of links end. A focus timer runs while the menu is
 * open and releases mouse capture from the owning control once the pointer is over the menu.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using Rhino.UI.Controls.Drawing;

namespace Rhino.UI.Controls
{
  internal sealed class ToolBarAndGroupMenu 
  {
    /// <summary>
    /// DisplayToolBarControlMenu clears this the first time it attaches the DragDrop handler, so
    /// later calls do not attach it again; the flag is static and so is shared by every instance.
    /// </summary>
    static private bool m_bSetDragDropEvent = true;


    // Support for 'master' shared menu
    static readonly ToolBarAndGroupMenu m_ToolBarAndGroupMenu = new ToolBarAndGroupMenu();


    /// <summary>
    /// Created lazily by CreateFocusTimer and started in ChevronMenu_Opened. It is stopped in
    /// ChevronMenu_Closed, or by FocusTimer_Tick once the pointer is over the menu.
    /// </summary>
    Timer m_FocusTimer;

    /// <summary>
    /// Maps each toolbar ID to the number of times ToolBarPreviouslyAdded has accepted it during
    /// the current AddItems walk.
    /// </summary>
    readonly Dictionary<Guid, int> m_ToolBarsInMenu = new Dictionary<Guid, int>();
    /// <summary>
    /// Owner of the menu currently shown. Its MenuShown flag is set and cleared here, and macros
    /// run against it. CleanUp sets it back to null.
    /// </summary>
    ToolBarControl m_Control;
    /// <summary>
    /// Only ShowGroupControlChevronMenu sets this; ChevronMenu_Click changes its ActiveGroupItem
    /// when a plain group entry is chosen.
    /// </summary>
    ToolBarGroup m_ToolBarGroup;
    /// <summary>
    /// Root toolbar of the current AddItems walk. Guid.Empty means the next AddItems call starts a
    /// new walk and resets m_ToolBarsInMenu.
    /// </summary>
    Guid m_GuidFistTB = Guid.Empty;

    /// <summary>
    /// One menu instance is reused for every show; CleanUp disposes its old items before each
    /// refill.
    /// </summary>
    readonly ContextMenuStrip m_ChevronMenu = new ContextMenuStrip();
    public ToolBarAndGroupMenu()
    {
      m_ChevronMenu.Opened += ChevronMenu_Opened;
      m_ChevronMenu.Closed += ChevronMenu_Closed;

      CreateFocusTimer();
    }

    #region ShowGroupControlChevronMenu

    /// <summary>
    /// Lists every group item in display order. Items marked DisplayAsMenu become a submenu that
    /// holds their toolbar's buttons. All other items become plain entries tagged with the group
    /// item, so a click can make that item active.
    /// </summary>
    public void ShowGroupControlChevronMenu(ToolBarGroupControl gc, Rectangle rChevron)
    {
      if (gc == null)
        throw new ArgumentNullException("gc");

      if (gc.EmbeddedToolBarGroup == null)
        throw new ArgumentNullException("gc", "gc.EmbeddedToolBarGroup");

      try
      {
        // When the group control sits inside a pop-up drop-down, AutoClose is turned off so the
        // pop-up stays open while the chevron menu is up.
        ToolBarGroupPopUpUserControl tbgpu = gc.Parent as ToolBarGroupPopUpUserControl;
        if (tbgpu != null )
          tbgpu.ToolStripDropDown.AutoClose = false;

        // Runs first because CleanUp resets m_Control and m_ToolBarGroup, which are assigned right
        // after it.
        this.CleanUp();
        m_Control = gc.ToolBarControl;
        m_ToolBarGroup = gc.EmbeddedToolBarGroup;
         
        for ( int i = 0; i < gc.EmbeddedToolBarGroup.Count; i++)
        {
          // IndexFromRemap turns display position i into the group's stored index, so the menu
          // order follows what the control shows.
          ToolBarGroupItem tbi = gc.EmbeddedToolBarGroup.ItemFrom(gc.IndexFromRemap(i));
          if (tbi != null)
          {
            string sDisplayString = tbi.DisplayString;
            if (string.IsNullOrEmpty(sDisplayString))
              sDisplayString = "Unnamed";

            ToolBar tb = tbi.ToolBar();

             // A DisplayAsMenu item whose toolbar resolves becomes a submenu; an item whose
             // toolbar is null always falls to the plain entry below.
             if (tb != null && tbi.DisplayAsMenu)
            {
              ToolStripMenuItem sub_menu = new ToolStripMenuItem();
              sub_menu.Text = tb.TextString;
              if (tb.BitmapID != Guid.Empty)
                sub_menu.Image = (Image)tb.File.Bitmaps.CachedExtractedBitmap(BitmapCollections.BitmapCollectionID.Small, tb.BitmapID, false) ?? RhinoXmlUiDotNet.Properties.Resources.error_small;
              if (string.IsNullOrEmpty(sub_menu.Text))
                sub_menu.Text = Localization.LocalizeString("Unnamed", 187);

              // Add the SubMenuStrip to the Chevron menu - the only way to manage the bitmap is to add it to the menu first
              m_ChevronMenu.Items.Add(sub_menu);

              // Too clever
              sub_menu.Tag = tb;

              // Only the first AddItems call in this loop starts a fresh walk. Later submenus are
              // checked against that same root and the same counts.
              AddItems(sub_menu.DropDownItems, 0, true, gc.ToolBarControl, tb, new EventHandler(ChevronMenu_Click), null, false);
            }
            else
            {
              ToolStripItem tsi = m_ChevronMenu.Items.Add(sDisplayString, (Image)(tb == null ? null : gc.EmbeddedToolBarGroup.File.Bitmaps.CachedExtractedBitmap(BitmapCollections.BitmapCollectionID.Small, tb.BitmapID, false)), new EventHandler(ChevronMenu_Click));

              // ItemRectangles is indexed by display position, the same i used above.
              Rectangle rTB = gc.ItemRectangles[i].m_r;
              // Entries whose button lies inside the client area, with neither top corner under
              // the chevron, are dimmed toward the background. Items that are clipped or hidden by
              // the chevron keep full colour.
              if (gc.ClientRectangle.Contains(rTB))
              {
                if (!gc.ChevronRectangle.Contains(rTB.Location) && !gc.ChevronRectangle.Contains(rTB.Right, rTB.Top))
                  tsi.ForeColor = RhUiUtils.AlphaBlendColors(tsi.BackColor, tsi.ForeColor, 100);
              }

              tsi.Tag = tbi;

              if (tb != null)
              {
                if (Guid.Empty != tb.BitmapID)
                  tsi.Image = (Image)tb.File.Bitmaps.CachedExtractedBitmap(BitmapCollections.BitmapCollectionID.Small, tb.BitmapID, false);
                if (tsi.Image == null )
                  tsi.Image = RhinoXmlUiDotNet.Properties.Resources.error_small;
              }
            }
          }
        }

        // The chevron rectangle is converted to screen coordinates so the menu opens at the
        // chevron button.
        gc.ShowContextMenu(m_ChevronMenu, gc.RectangleToScreen(rChevron), false);
      }
      catch (Exception e)
      {
        // Exceptions are reported and not rethrown, so a failing build leaves whatever items were
        // already added.
        Rhino.Runtime.HostUtils.ExceptionReport(e);
      }
    }
    #endregion
    #region ShowToolBarControlDropDownMenu

    /// <summary>
    /// Lists toolbar items from iStartAt onward as a drop-down. When tearing off is allowed, a
    /// tear-off grip is placed first, at index 0.
    /// </summary>
    public void DisplayToolBarControlMenu(bool bAllowTearingOff, ToolBarGroupControl group, ToolBarControl control, ToolBar toolbar, ToolBarItem float_to_top, Rectangle rect, int iStartAt)
    {
      // Runs before the argument checks, so even a call that throws leaves the menu emptied.
      CleanUp();

      if (control == null)
        throw new ArgumentNullException("control");

      if (toolbar == null)
        throw new ArgumentNullException("toolbar");

      // When iStartAt is past the last item there is nothing to list, and the method returns with
      // the menu already cleared.
      if ( iStartAt >= toolbar.Count )
        return;

      try
      {
        // Store this ToolBarID
        m_GuidFistTB = Guid.Empty;

        TearOffMenuToolStripMenuItem tearMeOff = null;
        if ( bAllowTearingOff )
        {
          tearMeOff = new TearOffMenuToolStripMenuItem(control, toolbar);
          m_ChevronMenu.Items.Add(tearMeOff);
        }

        // All of the items
        AddItems(m_ChevronMenu.Items, iStartAt, true, control, toolbar, ChevronMenu_Click, float_to_top, bAllowTearingOff);

        // The grip sits at index 0, so Items[1] is the first real entry, and the grip takes its
        // width.
        if (tearMeOff != null && m_ChevronMenu.Items.Count > 1)
          tearMeOff.Width = m_ChevronMenu.Items[1].Width;

        // Resets the walk state after filling, so a later AddItems call starts a fresh walk.
        m_ToolBarsInMenu.Clear();
        m_GuidFistTB = Guid.Empty;


        if (m_ChevronMenu.Items.Count > 0)
        {
          m_Control = control;

          // With no group, the position is worked out against the control and the direction flips
          // near screen edges.
          if (group == null)
          {
            Rectangle r = control.RectangleToScreen(rect);

            Screen scrn = Screen.FromRectangle(r) ?? Screen.PrimaryScreen;

            // pt is in the control's client coordinates, at the bottom-left of rect.
            Point pt = new Point(rect.X, rect.Y + rect.Height);

            ToolStripDropDownDirection dir = ToolStripDropDownDirection.BelowRight;

            // Example: a rect whose screen bottom is 1000 with a menu 200 high gives 1200. On a
            // screen whose bottom is 1080 that overflows, so the menu opens AboveRight from the
            // rect's top.
            if (r.Y + r.Height + m_ChevronMenu.Height > scrn.Bounds.Bottom)
            {
              dir = ToolStripDropDownDirection.AboveRight;
              pt.Y = rect.Y;
            }

            // Near the right edge the menu is anchored at the rect's right side and opens
            // leftward. pt.Y still equal to rect.Y marks the case already flipped upward.
            if (r.X + m_ChevronMenu.Width > scrn.Bounds.Right)
            {
              dir = (pt.Y == rect.Y ? ToolStripDropDownDirection.AboveLeft : ToolStripDropDownDirection.BelowLeft);
              pt.X = rect.X + rect.Width;
            }

            if ( m_bSetDragDropEvent )
            {
              m_bSetDragDropEvent = false;
              m_ChevronMenu.DragDrop   += new DragEventHandler(ChevronMenu_DragDrop);
            }

            // Does nothing if the timer already exists.
            CreateFocusTimer();

            // Listeners get the menu and the toolbar before it is shown; ChevronMenu_Closed later
            // sends false and a null toolbar.
            control.FireShowCascadeOrChevronMenuEvent(m_ChevronMenu, true, toolbar);

            ToolBarPopUpUserControl tbpuuc = control.Parent as ToolBarPopUpUserControl;
            m_ChevronMenu.Show(tbpuuc ?? (Control)control , pt, dir);
          }
          else
          {
            group.ShowContextMenu(m_ChevronMenu, control.RectangleToScreen(rect), false);
          }

          control.MenuShown = true;
        }
      }
      catch (Exception e)
      {
        Rhino.Runtime.HostUtils.ExceptionReport(e);
      }
    }

    #region CreateFocusTimer
    /// <summary>
    /// Runs once per instance and leaves the timer stopped with a 100 ms interval;
    /// ChevronMenu_Opened starts it.
    /// </summary>
    void CreateFocusTimer()
    {
      if ( m_FocusTimer == null )
      {
        m_FocusTimer = new Timer();
        m_FocusTimer.Enabled = true; // This is cleared in the ChevronMenu_Closed
        m_FocusTimer.Stop();
        m_FocusTimer.Interval = 100;
        m_FocusTimer.Tick += FocusTimer_Tick;
      }
    }
    #endregion
    #region ChevronMenu_Closed(...)
    /// <summary>
    /// Stops the focus timer, clears MenuShown on the owner and raises the closing form of the show
    /// event. It does nothing for the owner if CleanUp has already cleared m_Control.
    /// </summary>
    void ChevronMenu_Closed(object sender, ToolStripDropDownClosedEventArgs e)
    {
      if (m_FocusTimer != null)
      {
        m_FocusTimer.Stop();
        m_FocusTimer.Enabled = false;
      }
      if (m_Control != null)
      {
        m_Control.MenuShown = false;

        m_Control.FireShowCascadeOrChevronMenuEvent(sender, false, null);
      }
    }
    #endregion
    #region ChevronMenu_Opened(...)
    /// <summary>
    /// Starts the capture check and marks the owner as showing a menu.
    /// </summary>
    void ChevronMenu_Opened(object sender, EventArgs e)
    {
      if (m_FocusTimer != null)
      {
        m_FocusTimer.Enabled = true;
        m_FocusTimer.Start();
      }
      if (m_Control != null)
        m_Control.MenuShown = true;
    }
    #endregion
    #region FocusTimer_Tick(...)
    /// <summary>
    /// Every 100 ms while the menu is open: once the pointer is inside the visible menu and the
    /// menu does not hold capture, capture is taken from the owning control so the menu gets mouse
    /// input. The timer then stops until the next open.
    /// </summary>
    void FocusTimer_Tick(object sender, EventArgs e)
    {
      if (m_ChevronMenu.Visible && m_ChevronMenu.Bounds.Contains(Control.MousePosition) && !m_ChevronMenu.Capture )
      {
        if (m_Control != null && m_Control.Capture )
          m_Control.Capture = false;

        m_FocusTimer.Stop();
        m_FocusTimer.Enabled = false;

      }


    }
    #endregion
    
    void ChevronMenu_DragDrop(object sender, DragEventArgs e)
    {
      throw (new Exception("The method or operation is not implemented."));
    }
    #endregion

    #region ShowToolBarControlDropDownMenu
    /// <param name="collection">The collection to put the toolbar items into.</param>
    /// <param name="startingAt">The item to start at</param>
    /// <param name="bIncludeBitmaps">Include item bitmaps in menu.</param>
    /// <param name="tbc">The ToolBarControl that the display is filled.</param>
    /// <param name="toolbar">The Toolbar to retrieve the items from</param>
    /// <param name="event_handler">A place to add a handler to each item. Can be null.</param>
    /// <param name="float_to_top">Only non null if the toolbar was created for a popup toolbar from a lats up item.</param>
    public void AddItems(ToolStripItemCollection collection, int startingAt, bool bIncludeBitmaps, ToolBarControl tbc, ToolBar toolbar, EventHandler event_handler, ToolBarItem float_to_top, bool bAllowTearingOff )
    {
      // Store the first toolbar ID
      if (m_GuidFistTB == Guid.Empty)
      {
        // Guid.Empty marks the start of a walk: the root is remembered and the counts reset.
        // Nested calls instead ask ToolBarPreviouslyAdded, which refuses the root and over-used
        // toolbars. Each nested link is counted twice, once by the check at the link and once on
        // entry here. So a toolbar reached again and again through links gets three nested
        // submenus before it is refused.
        m_GuidFistTB = toolbar.ID;
        m_ToolBarsInMenu.Clear();
      }
      else
      {
        // if the toolbars have already been added - pull out format the recursion loop.
        if (ToolBarPreviouslyAdded(toolbar))
          return;
      }

      // Items before startingAt are skipped, and null items are passed over.
      for (int iItemIndex = startingAt; iItemIndex < toolbar.Count; ++iItemIndex)
      {
        ToolBarItem item = toolbar[iItemIndex];

        if (item == null)
          continue;

        // Unlinked items add their left macro and then their right macro; AddMenuItem skips a
        // missing right macro.
        if (item.LinkStyle == ToolBarItem.kLinkStyle.Unlinked)
        {
          AddMenuItem(tbc, toolbar, item, item.LeftMacro, false, collection, bIncludeBitmaps, event_handler, float_to_top);
          AddMenuItem(tbc, toolbar, item, item.RightMacro, true, collection, bIncludeBitmaps, event_handler, float_to_top);
        }
        else
        {
          // It's a LINK !!!!
          ToolBar Linked = item.LinkedToolBar;

          // A link becomes a submenu only when the linked toolbar resolves and passes the repeat
          // check.
          if ( Linked != null && !ToolBarPreviouslyAdded(Linked) )
          {
            // Add in a submenu for this item
            ToolBarChevronToolStripMenuItem tsmi = new ToolBarChevronToolStripMenuItem(tbc, item, null);
            tsmi.Text = Linked.TextString;
            if (Linked.BitmapID != Guid.Empty)
              tsmi.Image = (Image)Linked.File.Bitmaps.CachedExtractedBitmap(BitmapCollections.BitmapCollectionID.Small, Linked.BitmapID, false) ?? RhinoXmlUiDotNet.Properties.Resources.error_small;
            if ( string.IsNullOrEmpty(tsmi.Text) )
              tsmi.Text = Localization.LocalizeString("Unnamed", 188);

            // Add the SubMenuStrip to the Chevron menu - the only way to manage the bitmap is to add it to the menu first
            collection.Add(tsmi);

            // Too clever
            tsmi.Tag = Linked;

            // When tearing off is allowed, every nested submenu also gets its own grip at index 0.
            TearOffMenuToolStripMenuItem tearoff = bAllowTearingOff ? new TearOffMenuToolStripMenuItem(tbc, Linked) : null;
            if (tearoff != null)
              tsmi.DropDownItems.Add(tearoff);

            // Add the items for this toolbar - RECURSION
            AddItems(tsmi.DropDownItems, 0, bIncludeBitmaps, tbc, Linked, event_handler, null, bAllowTearingOff);

            // Index 1 is the first real entry after the grip.
            if (tearoff != null && tsmi.DropDownItems.Count > 1)
              tearoff.Width = tsmi.DropDownItems[1].Width;
          }
        }
      }

    }

    /// <summary>
    /// Returns true for the walk's root toolbar. Otherwise it counts an acceptance, which is a side
    /// effect even when the result is false.
    /// </summary>
    bool ToolBarPreviouslyAdded( ToolBar toolbar )
    {
      Guid id = toolbar.ID;

      // if the toolbars have already been added
      if (m_GuidFistTB.Equals(id))
        return true;

      int iCount;
      if (m_ToolBarsInMenu.TryGetValue(toolbar.ID, out iCount))
      {
        // Trace: the counts go 1 through 6 on the first six calls, each returning false; the
        // seventh sees 6 > 5 and returns true.
        if (iCount > 5) // Max of 5 instances of a toolbar
          return true;

        // Increment the count and return
        m_ToolBarsInMenu[toolbar.ID] = ++iCount;
      }
      else
        m_ToolBarsInMenu.Add(toolbar.ID, 1);

      return false;
    }

    /// <summary>
    /// Falls back in order: macro menu text, item button text, macro button text, the item's
    /// ToString, then a localized placeholder.
    /// </summary>
    string CalculateDisplayString(ToolBarItem item, Macro m)
    {
      string sName = m.MenuTextString;

      if (string.IsNullOrEmpty(sName))
        sName = item.ButtonTextString;

      if (string.IsNullOrEmpty(sName))
        sName = m.ButtonTextString;

      if (string.IsNullOrEmpty(sName))
        sName = item.ToString();

      if (string.IsNullOrEmpty(sName))
        sName = Localization.LocalizeString("unnamed", 189);

      return sName;
    }

    /// <summary>
    /// Turns one macro of a toolbar item into a menu entry, or into a separator when the item is a
    /// separator.
    /// </summary>
    void AddMenuItem(ToolBarControl tbc, ToolBar toolbar, ToolBarItem item, 
      Macro m, bool bRightMacro, ToolStripItemCollection collection, bool bIncludeBitmaps, EventHandler event_handler, ToolBarItem float_to_top)
    {
      ToolStripItem tsi = null;

      // With no macro, a separator item still gets a separator on the left-macro pass; a missing
      // right macro adds nothing.
      if (m == null)
      {
        // could be a spacer
        if (bRightMacro == false && item.IsSeparator)
        {
          tsi = new ToolStripSeparator();
          collection.Add(tsi);
        }
        else
        {
          // No right click macro - ignore
          return;
        }
      }
      else
      {
        string sName = CalculateDisplayString(item, m);

        // The item's own bitmap wins over the macro's bitmap.
        Guid bitmap_id = item.BitmapID;
        if (Guid.Empty == bitmap_id)
          bitmap_id = m.BitmapID;

        if (item.IsSeparator)
        {
          // Only the left-macro pass adds a separator, so a separator item yields one line and not
          // two.
          if ( bRightMacro == false) // Only need one separator
          {
            tsi = new ToolStripSeparator();
            collection.Add(tsi);
          }
        }
        else
        {
          ToolBarChevronToolStripMenuItem tscmsi = new ToolBarChevronToolStripMenuItem(tbc, item, float_to_top);
          tscmsi.Text = sName;

          // The image comes from the toolbar's own file, so it may be null when that file lacks
          // the bitmap.
          if (bIncludeBitmaps)
            tscmsi.Image = (Image)toolbar.File.Bitmaps.CachedExtractedBitmap(BitmapCollections.BitmapCollectionID.Small, bitmap_id, false);

          tscmsi.Click += event_handler;
          tscmsi.Tag = m;
          // tsi is set only when the add returns a valid index, so the Tag assignment below is
          // skipped otherwise.
          if ( collection.Add(tscmsi) >= 0 )
            tsi = tscmsi;
        }
      }

      // Separators made from an item that has a macro are also tagged with that macro.
      if (tsi != null && m != null)
        tsi.Tag = m;
    }
    #endregion

    #region ChevronModeMenuClick
    /// <summary>
    /// A chevron entry whose control sits on a form opens the button editor for its item and runs
    /// nothing. Any other entry is handled by its Tag: a group item becomes the active item, and a
    /// macro runs against m_Control. Every path ends in CleanUp.
    /// </summary>
    void ChevronMenu_Click(object sender, EventArgs e)
    {
      ToolStripItem tbiMenuItem = sender as ToolStripItem;
      ToolBarChevronToolStripMenuItem ts_item = sender as ToolBarChevronToolStripMenuItem;
      if (ts_item != null && ts_item.ToolBarControl != null && ts_item.ToolBarControl.ParentForm != null)
      {
        if (ts_item.MenuItemToolBarItem != null)
          Toolbars.ButtonEditor.Edit(ts_item.ToolBarControl, ts_item.MenuItemToolBarItem);
      }
      else
        if (tbiMenuItem != null && tbiMenuItem.Tag != null)
        {
          ToolBarGroupItem gi = tbiMenuItem.Tag as ToolBarGroupItem;
          if ( gi != null )
          {
            if ( !gi.DisplayAsMenu )
            { // Move the selection to this item ID
              if ( m_ToolBarGroup != null )
                m_ToolBarGroup.ActiveGroupItem = gi.ID;
            }
          }
          else
          {
            Macro m = tbiMenuItem.Tag as Macro;
            if (m != null && ts_item != null)
            {
              // Check to see if has been floated to the top
              if (ts_item != null && ts_item.FloatToTop != null && ts_item.FloatToTop.ParentItem != null)
              {
                // The float-to-top item is copied with its left macro replaced by the clicked
                // macro. That copy is written back through the parent, so the fly-out's button
                // takes on the last chosen macro.
                ToolBarItem tbi = new ToolBarItem(ts_item.FloatToTop);

                tbi.LeftMacroID = m.ID;

                // The item just has to be modified
                ts_item.FloatToTop.ParentItem.ModifyItem(ts_item.FloatToTop.ID, tbi);

              }

              // m_Control is still set here because CleanUp runs only after dispatch.
              Controls.Internal.Utilities.RunScript(m_Control, m, false);
            }
          }
        }

      // Disposes every item, the clicked sender included, so nothing may use sender after this.
      CleanUp();
    }
    #endregion

    #region CleanUp

    /// <summary>
    /// clean up this toolbar
    /// </summary>
    private void CleanUp()
    {
      // The first pass empties the collection, so the loop body runs at most once.
      for ( int i = 0; i < m_ChevronMenu.Items.Count; i++ )
        CleanUp(m_ChevronMenu.Items);

      // Dropping m_Control here means a later Closed event no longer touches the old owner.
      m_ChevronMenu.Items.Clear();
      m_Control = null;
      m_ToolBarGroup = null;
    }

    /// <summary>
    /// Clean up a toolbar collection
    /// </summary>
    /// <param name="collection">The collection to clean up</param>
    void CleanUp(ToolStripItemCollection collection)
    {

      // Submenus are cleaned depth-first. Images and tags are dropped before each item is
      // disposed.
      for (int i = 0; i < collection.Count;i++ )
      {
        ToolStripMenuItem sub_menu = collection[i] as ToolStripMenuItem;
        if (sub_menu != null)
          CleanUp(sub_menu.DropDownItems);

        collection[i].Image = null;
        collection[i].Tag = null;
        collection[i].Dispose();
      }
      collection.Clear();

      // Resets the walk state so the next AddItems call starts a new walk.
      m_GuidFistTB = Guid.Empty;

      if ( m_ToolBarsInMenu.Count > 0 )
        m_ToolBarsInMenu.Clear();

    }
    #endregion 

    internal ContextMenuStrip Menu { get { return m_ChevronMenu; } }

    /// <summary>
    /// Returns the 'master' shared menu
    /// </summary>
    internal static ToolBarAndGroupMenu MainMenu 
    { 
      get
      {
        return m_ToolBarAndGroupMenu;
      }
    }
  }

  /// <summary>
  /// Records the mouse button, the toolbar item and the derived mouse-down mode for a drag that
  /// starts from a menu entry.
  /// </summary>
  internal sealed class DragAndDropToolBarChevronToolStripMenuItem
  {
    #region Members and ctor
    public MouseButtons m_Button;
    public ToolBarItem m_ToolBarItem;
    public ToolBarControl.MouseDownMode m_MouseDownMode = ToolBarControl.MouseDownMode.Invalid;

    public DragAndDropToolBarChevronToolStripMenuItem(MouseButtons button, ToolBarItem item)
    {
      // The mode is derived from a synthetic mouse event that carries only the button.
      m_MouseDownMode = ToolBarControl.GetMouseDownMode(new MouseEventArgs(button, 0, 0, 0, 0));

      m_Button = button;
      m_ToolBarItem = item;
    }
    #endregion

    #region FromDragEventArgs
    /// <summary>
    /// Returns null when the drag data does not hold this type.
    /// </summary>
    internal static DragAndDropToolBarChevronToolStripMenuItem FromDragEventArgs(DragEventArgs drgevent)
    {
      DragAndDropToolBarChevronToolStripMenuItem item = null;

      item = drgevent.Data.GetData(typeof(DragAndDropToolBarChevronToolStripMenuItem)) as DragAndDropToolBarChevronToolStripMenuItem;

      return item;
    }
    #endregion 
  }

  #region TearOffMenuToolStripMenuItem
  /// <summary>
  /// A 10-pixel grip row with no text or image, drawn as two faint lines. Pressing it closes the
  /// whole menu and tears the toolbar into a new floating group. It then starts a move drag during
  /// which the floating bar follows the cursor.
  /// </summary>
  internal sealed class TearOffMenuToolStripMenuItem : ToolStripMenuItem
  {
    readonly ToolBarControl m_ToolBarControl;
    readonly ToolBar m_ToolBar;

    ToolBarGroup m_HotTrackGroup;
    readonly Cursor m_Cursor = Cursors.SizeAll;
    public TearOffMenuToolStripMenuItem(ToolBarControl control, ToolBar toolbar) : base()
    {
      this.Name = "tear_me_off";

      this.AutoSize = false;
      
      this.DisplayStyle = ToolStripItemDisplayStyle.None;
      this.Height = 10;


      m_ToolBarControl = control;
      m_ToolBar = toolbar;

    }

    public ToolBarControl TBControl 
    { 
      get
      {
        return m_ToolBarControl;
      }
    }

    protected override void OnPaint(PaintEventArgs e)
    {
      base.OnPaint(e);
      Graphics g = e.Graphics;
      Rectangle rc = this.ContentRectangle;

      // Insets the content rectangle so the two lines sit inside the short row and clear of its
      // edges.
      rc.Inflate(-2, -3);

      using (Pen pen = new Pen(RhUiUtils.AlphaBlendColors(ForeColor, BackColor, 45)))
      {
        g.DrawLine(pen, rc.Left, rc.Top, rc.Right, rc.Top);
        g.DrawLine(pen, rc.Left, rc.Bottom, rc.Right, rc.Bottom);
      }
    }

    /// <summary>
    /// The menu is closed before tearing off, so it does not stay open over the new floating bar.
    /// </summary>
    protected override void OnMouseDown(MouseEventArgs e)
    {
      m_HotTrackGroup = null;

      ContextMenuStrip cms = GetTopLevelContextMenuStrip();
      if ( cms != null )
        cms.Close(); // Close the menu that this sub menu belongs to

      // Tear off the toolbar
      m_HotTrackGroup = m_ToolBar.File.ToolBarGroups.TearOffToolBar(m_ToolBar.ID);

      // Check to make sure the toolbar needed to be torn off and that a new group was created
      if (m_HotTrackGroup == null)
        return;

      // A torn-off group that has no dock bar cannot be floated, so it is forgotten and no drag
      // starts.
      if ( m_HotTrackGroup.DockBar == null )
      {
        m_HotTrackGroup = null;
        return;
      }

      // The floating bar is first placed so the cursor falls inside its caption, then floated at
      // the cursor.
      SetMouseDownDragImageLocation();

      MIROZO.UI.MRhinoDockBarManager.FloatDockBar(m_HotTrackGroup.DockBar.DockBarID, Cursor.Position);

      m_HotTrackGroup.IsFloating = true;
      m_HotTrackGroup.Visible = true;

      // Start the drag
      DoDragDrop(this, DragDropEffects.Move);
    }

    /// <summary>
    /// Left empty, so the base mouse-up handling is not run for the grip.
    /// </summary>
    protected override void OnMouseUp(MouseEventArgs e)
    {
    }

    protected override void OnMouseMove(MouseEventArgs mea)
    {
      base.OnMouseMove(mea);
      Cursor.Current = m_Cursor;
    }

    protected override void OnMouseEnter(EventArgs e)
    {
      base.OnMouseEnter(e);

      Cursor.Current = m_Cursor;
    }

    protected override void OnMouseLeave(EventArgs e)
    {
      base.OnMouseLeave(e);

      Cursor.Current = Cursors.Default;
    }


    /// <summary>
    /// Each feedback step keeps the move cursor and repositions the floating bar, which is how the
    /// bar tracks the cursor during the drag.
    /// </summary>
    protected override void OnGiveFeedback(GiveFeedbackEventArgs giveFeedbackEvent)
    {
      base.OnGiveFeedback(giveFeedbackEvent);
      giveFeedbackEvent.UseDefaultCursors = false;

      Cursor.Current = m_Cursor;

      SetMouseDownDragImageLocation();
    }

    /// <summary>
    /// Climbs from this item's strip through each drop-down's owner item, keeping the last
    /// ContextMenuStrip seen. The result is the outermost context menu, or null if there is none.
    /// </summary>
    ContextMenuStrip GetTopLevelContextMenuStrip()
    {
      ToolStrip ts = GetCurrentParent();

      ContextMenuStrip cms = ts as ContextMenuStrip;

      if ( cms == null )
      {
        while (ts != null)
        {
          ToolStripDropDownMenu ddm = ts as ToolStripDropDownMenu;
          ts = null;

          if (ddm != null)
          {
            ToolStripItem tsi = ddm.OwnerItem;
            if ( tsi != null )
              ts = tsi.GetCurrentParent();

            ContextMenuStrip temp = ts as ContextMenuStrip;

            if (temp != null)
            {
              cms = temp;
            }

          }
        }
      }
      return cms;
    }

    /// <summary>
    /// Offsets the bar's top-left from the cursor by the resize border and by the focus and caption
    /// heights. For example, a cursor at (500, 300) with a border of 4, focus of 1 and caption of
    /// 23 places it at (496, 276).
    /// </summary>
    void SetMouseDownDragImageLocation()
    {
      if (m_HotTrackGroup != null && m_HotTrackGroup.DockBar != null)
      {
        Point pt = Cursor.Position;
        Point tl = Point.Empty;

        tl.X = pt.X - SystemInformation.HorizontalResizeBorderThickness;
        tl.Y = pt.Y - SystemInformation.VerticalFocusThickness - SystemInformation.CaptionHeight;

        MIROZO.UI.MRhinoDockBarManager.FloatDockBar(m_HotTrackGroup.DockBar.DockBarID, tl);
      }

    }
  }
  #endregion 

}
