/*
 * Keeps an ordered list of items, each naming a toolbar by ID, plus which item is active, and
 * reflects the group's screen state through one of two holders. When a live dock bar exists,
 * Visible, DockedAt and IsFloating read and write it; before that, they lazily create and use a
 * ToolBarGroupPlacement. CreateDockBar registers the dock bar with the dock bar manager, docks or
 * floats it, copies the placement into it and then drops the placement, so the dock bar becomes
 * the source of truth. In XML, Parse and ParseChildNodes read attributes and the placement node.
 * Writing goes Write, WriteItemAttributes, WriteItem: attributes capture placement into
 * m_WritePlacement, which is emitted after the sub-items and then cleared.
 */
using System;
using System.Linq;
using System.IO;
using System.Drawing;
using System.Xml;
using System.Diagnostics;

using MIROZO.OpenNURBS;
using MIROZO.Rhino;

using Rhino.UI;
using Rhino.UI.Controls;
using Rhino.UI.Controls.Internal;

using Toolbars;
using System.Windows.Forms;
using Rhino;
using Rhino.Input.Custom;
using System.Runtime.InteropServices;
namespace Rhino.UI
{
  /// <summary>
  /// Sub-items are ToolBarGroupItem objects that point at toolbars of the owning file by ToolBarID,
  /// so one toolbar appears at most once per group through ItemFromToolBar.
  /// </summary>
  internal sealed class ToolBarGroup : Generic.ItemWithSubItems<ToolBarGroup, ToolBarGroupItem>
  {
    #region constructors
    /// <summary>
    /// Starts with an empty placement so visibility, docking and floating values have somewhere to
    /// live before a dock bar is created.
    /// </summary>
    public ToolBarGroup()
    {
      m_placement = new ToolBarGroupPlacement();
    }

    public ToolBarGroup(ToolBarGroup src) : base(src)
    {
      CopyFrom(src);
    }

    /// <summary>
    /// The placement is cloned, but the dock bar reference is copied as is, so source and copy
    /// point at the same dock bar object.
    /// </summary>
    public override void CopyFrom(ToolBarGroup src)
    {
      BaseCopyFrom(src);
      m_placement = null==src.m_placement ? null : src.m_placement.Clone();
      m_GuidActiveToolBar = src.m_GuidActiveToolBar;
      m_bSingleFile = src.m_bSingleFile;
      m_bHideSingleTab = src.m_bHideSingleTab;
      m_GuidDockBar32Bit = src.m_GuidDockBar32Bit;
      m_GuidDockBar64Bit = src.m_GuidDockBar64Bit;
      m_DockBar = src.m_DockBar;
      m_ptFloating = src.m_ptFloating;
    }

    public override ToolBarGroup Clone()
    {
      return new ToolBarGroup(this);
    }

    /// <summary>
    /// m_DockBar is cleared before teardown. A sidebar dock bar is only detached from this group.
    /// Any other dock bar is hosed and then destroyed through the manager by the ID captured before
    /// Hose.
    /// </summary>
    public override void Dispose()
    {
      ToolBarGroupDockBar tempDockBar = m_DockBar;

      m_DockBar = null;

      if(null!=tempDockBar && tempDockBar.IsSidebar)
      {
        if(null!=tempDockBar.GroupControl)
        {
          tempDockBar.GroupControl.EmbeddedToolBarGroup = null;
        }
      }
      else
      {
        if (null != tempDockBar)
        {
          Guid guid = tempDockBar.DockBarID;  //snapshot:  tempDockBar.DockBarID is going to be lost after the hose call

          /* call an explicit Hose so it won't try to call a virtual function which might be pure virtual at this time */
          tempDockBar.Hose();
          MIROZO.UI.MRhinoDockBarManager.UnhookDeleteAndDestroyDockBar(guid);
        }
      }


      m_placement = null;
      m_WritePlacement = null;

      base.Dispose();
    }

    /// <summary>
    /// Arguments are the group, the previously active item ID and the new one. Both active-item
    /// setters raise it, and only when the value changes.
    /// </summary>
    public event Action<ToolBarGroup, Guid, Guid> ActiveToolBarChanged;
    /// <summary>
    /// True only while CreateDockBar runs, so IsFloating reads the placement instead of the
    /// half-built dock bar.
    /// </summary>
    bool m_bCreatingDockBar=false;
    ToolBarGroupPlacement m_placement;
    /// <summary>
    /// Carries the placement from WriteItemAttributes to WriteItem within a single write; null
    /// otherwise.
    /// </summary>
    ToolBarGroupPlacement m_WritePlacement;
    #endregion constructors

    #region public interface
    /// <summary>
    /// A toolbar from another file is mapped to its imported copy in this group's file, and
    /// imported first if it has no copy yet. If an item already references the toolbar, that item
    /// is returned unchanged and insertAt is ignored. Returns null for a null toolbar, a failed
    /// import or a failed insert.
    /// </summary>
    public ToolBarGroupItem AddToolBarAtIndex(ToolBar toolBar, int insertAt)
    {
      if(null==toolBar)
        return null;
      if(null!=toolBar.File && null!=File && toolBar.File.ID != File.ID)
      {
        int i = File.ToolBars.IndexOfImportedItem(toolBar.File.ID, toolBar.ID);
        if(i<0)
        {
          ToolBar tb = File.ImportToolBarFromOtherFile(toolBar);
          if(null==tb)
            return null;
          toolBar = tb;
        }
        else
        {
          toolBar = File.ToolBars[i];
        }
      }


      ToolBarGroupItem item = ItemFromToolBar(toolBar.ID);
      if(null==item)  // not already there
      {
	      // The new item is disposed when the block ends, so the returned item is looked up by the
	      // index AddItemAtIndex reports, not newItem itself.
	      using(ToolBarGroupItem newItem = new ToolBarGroupItem())
	      {
		      newItem.CreateID();
          newItem.TextString = toolBar.TextString;
          newItem.ToolBarID = toolBar.ID;
		      int tbIndex = AddItemAtIndex(newItem, insertAt);
		      if(tbIndex >= 0)
			      item = ItemFrom(tbIndex);
	      }
      }

      return item;
    }

    public override string DefaultNewNamePrefix
    {
      get
      {
        return Localization.LocalizeString("ToolBar group item", 211);
      }
    }

    /// <summary>
    /// Copies the fields of itemToModify but keeps the existing ID and clears both import links, so
    /// the result counts as a local item. ItemModified gets a clone taken before the change.
    /// Returns false when no item has the given ID.
    /// </summary>
    public override bool ModifyItem(Guid guidItemToModify, ToolBarGroupItem itemToModify)
    {
      ToolBarGroupItem item = ItemFrom(guidItemToModify);
      bool bModifying = (null!=item);
      if(bModifying)
      {
        Guid guidSave = item.ID;

        ToolBarGroupItem oldItem = item.Clone();
        item.CopyFrom(itemToModify);
        item.m_Guid = guidSave;
        item.m_ImportedFromFile = Guid.Empty;
        item.m_ImportedFromItem = Guid.Empty;
        if(null!=ItemModified)
          ItemModified(this, oldItem, item);


        // An active item that has just switched to menu display hands activation to the first item
        // that still displays as a toolbar.
        if(false==oldItem.DisplayAsMenu && item.DisplayAsMenu && item.ID == ActiveGroupItem)
          MakeFirstNonMenuItemActive();


      }
      return bModifying;
    }

    /// <summary>
    /// Scans in list order and activates the first non-menu item. On an empty group, or one made
    /// only of menu items, it returns Guid.Empty and leaves ActiveGroupItem untouched.
    /// </summary>
    public Guid MakeFirstNonMenuItemActive()
    {
      for(int i=0; i<Count; i++)
      {
        if(false==ItemFrom(i).DisplayAsMenu)
        {
          ActiveGroupItem = ItemFrom(i).ID;
          return ActiveGroupItem;
        }
      }
      return Guid.Empty;

    }

    #endregion public interface

    /// <summary>
    /// Element names used for this group and its items in the XML.
    /// </summary>
    public override string RuiTag
    {
      get { return "tool_bar_group";}
    }

    public override string RuiSubItemTag
    {
      get { return "tool_bar_group_item"; }
    }

    /// <summary>
    /// Resolves a foreign toolbar to its imported copy before looking for the item. Returns false
    /// if it was never imported or no item references it.
    /// </summary>
    public bool DeleteItem(ToolBar toolBar)
    {
      if(null==toolBar)
        return false;
      if(null!=File && null!=toolBar.File && toolBar.File.ID != File.ID)
      {
        int i = File.ToolBars.IndexOfImportedItem(toolBar.File.ID, toolBar.ID);
        if(i<0)
          return false;
        toolBar = File.ToolBars.ItemFrom(i);
      }

      ToolBarGroupItem item = ItemFromToolBar(toolBar.ID);
      if(null==item)
        return false;

      return DeleteItem(item.ID);

    }

    /// <summary>
    /// The active ID and the deleted item's ID are read before the base removes the item, because
    /// afterward the item can no longer be looked up.
    /// </summary>
    public override bool DeleteItem(int index)
    {
      Guid guidSaveActiveItemID = ActiveGroupItem;
      Guid guidDeletedItemID = Guid.Empty;
      ToolBarGroupItem deletedItem = ItemFrom(index);
      if(null!=deletedItem)
        guidDeletedItemID = deletedItem.ID;

      if(base.DeleteItem(index))
      {
        // Example: items A(active), B(menu) and A is deleted; no non-menu item remains, so the
        // helper returns Empty and ActiveGroupItem is cleared explicitly instead of keeping A's
        // stale ID.
        if(guidSaveActiveItemID==guidDeletedItemID && Guid.Empty==MakeFirstNonMenuItemActive())
          ActiveGroupItem = Guid.Empty;

        // Re-lays out the group control only while a dock bar is shown.
        if (DockBar != null && DockBar.IsVisible() && DockBar.GroupControl != null)
          DockBar.GroupControl.RecalcLayout(true, true);

        return true;
      }
      return false;

    }

    /// <summary>
    /// A non-empty single dock_bar_guid goes through the DockBarID setter, which stores it only in
    /// the slot for the current bitness. Without it, both per-bitness IDs are read.
    /// </summary>
    internal override bool Parse(XmlNode node)
    {
      bool bRet = base.Parse(node);
      if(bRet)
      {
        Guid guidDockBar = Guid.Empty;
        if(XML.StringParse.GetNodeAttributeGuid(node, "dock_bar_guid", ref guidDockBar) && Guid.Empty!=guidDockBar)
        {
          DockBarID = guidDockBar;
        }
        else
        {
          XML.StringParse.GetNodeAttributeGuid(node, "dock_bar_guid32", ref m_GuidDockBar32Bit);
          XML.StringParse.GetNodeAttributeGuid(node, "dock_bar_guid64", ref m_GuidDockBar64Bit);
        }
        XML.StringParse.GetNodeAttributeGuid(node, "active_tool_bar_group", ref m_GuidActiveToolBar);
        XML.StringParse.GetNodeAttributePoint(node, "point_floating", ref m_ptFloating);
        XML.StringParse.GetNodeAttributeBool(node, "hide_single_tab",  ref m_bHideSingleTab);
        XML.StringParse.GetNodeAttributeBool(node, "single_file",  ref m_bSingleFile);

      }
      return bRet;
    }

    /// <summary>
    /// Only a child node whose name matches the placement tag, compared case-insensitively, is
    /// handled here. The existing Placement is reused, or a new one is made.
    /// </summary>
    internal override void ParseChildNodes(XmlNode node)
    {
      base.ParseChildNodes(node);

      if (!string.IsNullOrEmpty(node.Name) && string.Compare(node.Name, ToolBarGroupPlacement.RuiTag, true) == 0)
      {
        ToolBarGroupPlacement placement = (null != Placement) ? Placement : new ToolBarGroupPlacement();
        if (null != m_DockBar)
        {
          // When a dock bar is live, its current bar info is read first, then the XML placement
          // node is parsed on top of it.
          MIROZO.UI.MRhinoUiDockBarInfo dbInfo = placement;
          m_DockBar.GetBarInfo(ref dbInfo);
        }

        placement.ParseDockBarInfo(node);
      }

    }

    /// <summary>
    /// Gives the group a brand-new dock bar ID. Through the setter this also renames a live dock
    /// bar and replaces only the current bitness's ID.
    /// </summary>
    internal void UpdateIDForWriting()
    {
      DockBarID = Guid.NewGuid();
    }
    /// <summary>
    /// Assigning the fresh ID first means the attributes written below carry it.
    /// </summary>
    internal override void Write(System.Xml.XmlWriter writer)
    {
      // making sure all the serialized name are unique
      UpdateIDForWriting();
        
      base.Write(writer);
    }

    /// <summary>
    /// Both per-bitness dock bar IDs and the two flags are always written. The active item is
    /// written only when set, and the floating point only when non-empty.
    /// </summary>
    internal override void WriteItemAttributes(XmlWriter writer)
    {
      base.WriteItemAttributes(writer);


      writer.WriteAttributeString("dock_bar_guid32",  m_GuidDockBar32Bit.ToString());
      writer.WriteAttributeString("dock_bar_guid64",  m_GuidDockBar64Bit.ToString());
      if (ActiveGroupItem != Guid.Empty)
        writer.WriteAttributeString("active_tool_bar_group", ActiveGroupItem.ToString());
      writer.WriteAttributeString("single_file",  m_bSingleFile.ToString());
      writer.WriteAttributeString("hide_single_tab",  m_bHideSingleTab.ToString());
      // Without a dock bar the stored placement is written as is, since the fill step does nothing
      // then. With a dock bar, Placement has been cleared, so a fresh placement is filled from the
      // dock bar.
      m_WritePlacement = (null != Placement) ? Placement : new ToolBarGroupPlacement();
      FillInToolBarGroupPlacement(ref m_WritePlacement, ref m_ptFloating);
      if(false==m_ptFloating.IsEmpty)
        writer.WriteAttributeString("point_floating", XML.StringFormat.PointToString(m_ptFloating));

    }
    
    /// <summary>
    /// Does nothing when placement or DockBar is null. Otherwise it records the float size computed
    /// by CalcDynamicLayout, pulls the bar on screen, and reads bar info and the most recent float
    /// position. When the bar is delay floating and its delay info is available, ptFloating is left
    /// unchanged.
    /// </summary>
    internal void FillInToolBarGroupPlacement(ref ToolBarGroupPlacement placement, ref Point ptFloating)
    {
      if(null!=placement)
      {
        if(null!=DockBar)
        {
          placement.m_szFloating = DockBar.CalcDynamicLayout(0, (uint)MIROZO.UI.MRhinoUiDockBar.CalcDynamicLayoutOptions.cdlSaveFloatSize);
          DockBar.ForceOnScreen();
         
          MIROZO.UI.MRhinoUiDockBarInfo dbi = placement;

          if (false == DockBar.IsDelayFloat() || false == DockBar.GetDelayFloatInfo(ref dbi)) // must be in this order. call GetDelayFloatInfo first because this checks to see
          {                                                                                  // if a DockBar is delay floating. If it is then GetBarInfo won't give the proper value in ptMRUFloatPos 
            DockBar.GetBarInfo(ref dbi);
            ptFloating = dbi.m_ptMRUFloatPos;
          }
        }
      }
    }

    /// <summary>
    /// Sub-items go first and the placement node after, the same order ParseChildNodes expects. If
    /// WriteItemAttributes did not run first, no placement node is written.
    /// </summary>
    internal override void WriteItem(System.Xml.XmlWriter writer)
    {
      // just like parsing write the base items first followed by placement information
      base.WriteItem(writer);
      if(null!=m_WritePlacement)
        m_WritePlacement.WriteItem(writer);
      m_WritePlacement = null; // release memory grabbed

    }
    #region public interface
    /// <summary>
    /// Reading this without a dock bar may allocate a default Placement as a side effect.
    /// </summary>
    public bool Visible
    {
      get
      {
        if(null!=DockBar)
          return DockBar.IsVisible();
        else
        {
          if(null==Placement)
            Placement = new ToolBarGroupPlacement();
          return (Placement.Visible);
        }
      }
      // Takes effect only on a real change. With a dock bar the manager shows or hides it; without
      // one only Placement.Visible is stored.
      set
      {
        if (Visible != value)
        {
          IsModified = true; // do this before showing because the save level will be updated after showing and then be incorrect
          if (null != DockBar)
          {
            // Before showing a floating bar whose frame is not the main window, the frame
            // rectangle is checked. A misplaced bar is resized to its content and centered on the
            // screen that held it.
            if (value && IsFloating)
            {
              System.Windows.Forms.IWin32Window frame = DockBar.GetDockingFrame();

              if (null != frame && (object)frame != (object)Rhino.RhinoApp.MainWindow())
              {
                Rectangle r = Rectangle.Empty;
                Toolbars.RhInteropServices.GetWindowRect(frame.Handle, ref r);

                if (NeedToAdjustFloatingDockBar(r))
                {
                  System.Windows.Forms.Screen screen = System.Windows.Forms.Screen.FromRectangle(r);
                  Point pt = r.Location;

                  SizeToContent();

                  // The rectangle is read again after SizeToContent, so centering uses the new
                  // size.
                  Toolbars.RhInteropServices.GetWindowRect(frame.Handle, ref r);

                  Rectangle rect = screen.WorkingArea;

                  // Example: working area X=0, width 1920, bar width 400 gives X = max(0, 960 -
                  // 200) = 760. The Max keeps the bar from starting left of the working area.
                  pt.X = Math.Max(rect.X, (screen.WorkingArea.X + screen.WorkingArea.Width / 2) - (r.Width / 2));

                  Rectangle r2 = screen.WorkingArea;

                  pt.Y = Math.Max(r2.Y, (screen.WorkingArea.Y + screen.WorkingArea.Height / 2) - (r.Height / 2));

                  MIROZO.UI.MRhinoDockBarManager.FloatDockBar(DockBar.DockBarID, pt);
                }
              }
            }
            MIROZO.UI.MRhinoDockBarManager.ShowDockBar(DockBar.DockBarID, value, false);

            if (value && IsFloating)
              DockBar.DockBarControl.Refresh(); // * RH-14017 - ToolBar Group Docks Oddly on Redisplay when Shown at Startup

          }
          else
          {
            if(null==Placement)
              Placement = new ToolBarGroupPlacement();
            if(null!=Placement)
              Placement.Visible = value;
          }
        }
      }
    }

    /// <summary>
    /// Returns true when the top-left corner lies in no screen's working area, or sits exactly on
    /// the working-area origin of the first screen that contains it. Example: a bar at (0,0) with a
    /// primary working area starting at (0,0) gives true. The loop stops at the first containing
    /// screen.
    /// </summary>
    private bool NeedToAdjustFloatingDockBar(Rectangle r)
    {
      bool onSomeScreen = false;
      Screen[] allScreens = System.Windows.Forms.Screen.AllScreens;
      for (int i = 0; (!onSomeScreen && (i < allScreens.Length)); i++)
      {
        Rectangle rect = allScreens[i].WorkingArea;
        if (rect.Contains(r.Location))
        {
          Point loc = r.Location;
          if (loc.Equals(allScreens[i].WorkingArea.Location))
            return true;


          onSomeScreen = true;
        }
      }
      return (false == onSomeScreen);

    }
    /// <summary>
    /// Does nothing without a dock bar or group control.
    /// </summary>
    public void SizeToContent()
    {
      if (null != DockBar && null != DockBar.GroupControl)
        DockBar.GroupControl.SizeToContent(false);
    }
    #endregion public interface

    #region members functions and data members to get to DockBar
    private Guid m_GuidActiveToolBar = Guid.Empty;
    /// <summary>
    /// Does not check that the ID belongs to an item. A change marks the group modified and raises
    /// ActiveToolBarChanged with the old and new IDs.
    /// </summary>
    public Guid ActiveGroupItem
    {
      get
      {
        return m_GuidActiveToolBar;
      }
      set
      {
        if(value != m_GuidActiveToolBar)
        {
          IsModified = true;
          Guid guidSave = m_GuidActiveToolBar;
          m_GuidActiveToolBar = value;
          if(null!=ActiveToolBarChanged)
            ActiveToolBarChanged(this, guidSave, m_GuidActiveToolBar);
        }
      }
    }

    /// <summary>
    /// Returns the item in this ToolBarGroup that refers to the tbId.
    /// </summary>
    public ToolBarGroupItem ItemFromToolBar(Guid tbId)
    {
      foreach(ToolBarGroupItem item in this)
      {
        if(item.ToolBarID==tbId)
          return item;
      }
      return null;
    }

    /// <summary>
    /// The getter returns whatever ItemFrom finds for the stored ID. Setting null clears the active
    /// ID to Guid.Empty.
    /// </summary>
    public ToolBarGroupItem ActiveGroupItemObject
    {
      get
      {
        return ItemFrom(m_GuidActiveToolBar);
      }
      set
      {
        Guid guid = (null!=value) ? value.ID : Guid.Empty;
        if(guid != m_GuidActiveToolBar)
        {
          IsModified = true;
          Guid oldID = m_GuidActiveToolBar;
          m_GuidActiveToolBar = guid;
          if(null!=ActiveToolBarChanged)
            ActiveToolBarChanged(this, oldID, m_GuidActiveToolBar);
        }
      }
    }

    bool m_bHideSingleTab = false;
    /// <summary>
    /// Only a real change marks the group modified.
    /// </summary>
    public bool HideSingleTab
    {
      get
      {
        return m_bHideSingleTab;
      }
      set
      {
        if(value != m_bHideSingleTab)
        {
          IsModified = true; // do this before showing because the save level will be updated after showing and then be incorrect
    
          m_bHideSingleTab = value;
        }
      }
    }

    /// <summary>
    /// Round-trips through the single_file attribute and CopyFrom.
    /// </summary>
    bool m_bSingleFile = false;

    public bool CreatingDockBar
    {
      get
      {
        return m_bCreatingDockBar;
      }
    }
    /// <summary>
    /// Returns the existing dock bar if there is one. Otherwise the result is null when the manager
    /// refuses creation or an exception occurs. IsModified is saved and restored, so creation alone
    /// does not leave the group marked modified.
    /// </summary>
    public ToolBarGroupDockBar CreateDockBar()
    {

      if (null != m_DockBar)
        return m_DockBar;


      m_bCreatingDockBar = true;
      bool bIsModified = IsModified;

      try
      {
        // Contents of the dock bar itself
        ToolBarGroupDockBarControl dockBarControl = new ToolBarGroupDockBarControl();
        // Keeps the stored ID when possible. An empty ID, or one the manager reports as in use, is
        // replaced by a new GUID.
        Guid dbid = DockBarID;

        if (System.Guid.Empty == dbid)
          dbid = System.Guid.NewGuid();

        if (MIROZO.UI.MRhinoDockBarManager.DockBarIDInUse(dbid))
          dbid = System.Guid.NewGuid();
        

        DockBarID = dbid;
        // A hidden group delays layout recalculation until it is shown.
        dockBarControl.GroupControl.DelayRecalc = (false == Visible);
       
        dockBarControl.GroupControl.EmbeddedToolBarGroup = this;
        ToolBarGroupDockBar dockBar = new ToolBarGroupDockBar(dockBarControl, DockBarID, TextString, false );

        // A floating group starts at the placement's float point, or (100,100) when there is no
        // placement.
        if (MIROZO.UI.MRhinoDockBarManager.CreateRhinoDockBar(MIROZO.Rhino.RhUtil.GetPlugInInstance(), dockBar, false, 
          IsFloating ? MIROZO.UI.MRhinoUiDockBar.DockLocation.cdlFloating : DockBarDockLocation,
              MIROZO.UI.MRhinoUiDockBar.DockStyle.cdsDocked, null==Placement ? new Point(100, 100) : Placement.FloatPoint))
        {
          dockBar.InitialValues();

          if(null==dockBar.GroupControl.ToolBarControl.EmbeddedToolBar 
            && null != dockBar.GroupControl.EmbeddedToolBarGroup
            && null!=dockBar.GroupControl.EmbeddedToolBarGroup.ActiveGroupItemObject)
          {
            // Seeds the embedded toolbar from the active item if the control has none yet.
            dockBar.GroupControl.ToolBarControl.EmbeddedToolBar = dockBar.GroupControl.EmbeddedToolBarGroup.ActiveGroupItemObject.ToolBar();
          }
          if(IsFloating)
          {

            // A most-recent float position of (0,0) is treated as unset. Example: a working area
            // of 0,0,1920×1040 centers the bar at (960,520).
            Point pt = (null == Placement) ? new Point(100, 100) : Placement.m_ptMRUFloatPos;
            if (pt.X == 0 && pt.Y == 0)
            {
              Rectangle wa = System.Windows.Forms.Screen.FromPoint(pt).WorkingArea;
              pt.X = wa.X + (wa.Width/2);
              pt.Y = wa.Y + (wa.Height/2);
            }
            MIROZO.UI.MRhinoDockBarManager.FloatDockBar(dockBar.DockBarID, pt);
          }
          else
          {
            MIROZO.UI.MRhinoDockBarManager.DockDockBar(dockBar.DockBarID, (uint)DockBarDockLocation);
          }
          // Visible and IsFloating still read Placement here, because m_DockBar is assigned only
          // below. Clearing Placement earlier would make those getters fall back to a fresh
          // default placement.
          if(Visible)
            MIROZO.UI.MRhinoDockBarManager.ShowDockBar(dockBar.DockBarID, true, true);

          if (null != Placement)
            dockBar.SetBarInfo(Placement);

          // From here on the dock bar is the source of truth, so the placement is dropped after
          // its info has been pushed into the dock bar.
          Placement = null;
          m_DockBar = dockBar;
          if(null!=dockBar.GroupControl && null!=dockBar.GroupControl.ToolBarControl)
          {
            ToolBarGroupItem abgitem =  ActiveGroupItemObject;
            if(null!=abgitem)
            {
              ToolBar tb = abgitem.ToolBar();
              if(tb!=dockBar.GroupControl.ToolBarControl.EmbeddedToolBar)
                dockBar.GroupControl.ToolBarControl.EmbeddedToolBar = tb;
            }
          }
        }
        else
        {
          // On failure both halves are released and m_DockBar stays null.
          dockBar.Hose();
          dockBarControl.Dispose();
        }
      }
      catch (Exception exception)
      {
        // Exceptions are only logged. The flag reset and the IsModified restore below still run.
        Rhino.RhinoApp.WriteLine(exception.StackTrace);
      }


      m_bCreatingDockBar = false;

      IsModified = bIsModified;
      return m_DockBar;
    }

    /// <summary>
    /// Shows the group as a pop-up. Passing int.MinValue for both coordinates means use the cursor
    /// position. Justification shifts the pop-up by its initial size. Example: Center with a
    /// 200×100 pop-up at (500,400) puts its top-left at (400,350). Returns false if anything
    /// throws.
    /// </summary>
    public bool PopUpToolBarGroup(bool bMiddleMouse, ToolBar.PopUpToolBarJustification justify, Point ptScreen, Control poppedUpFrom)
    {

  
      bool bRet = true;

      try 
      {

        if(int.MinValue == ptScreen.X && int.MinValue == ptScreen.Y) // use mouse location
          ptScreen = Cursor.Position;

        Rhino.UI.Controls.ToolBarGroupPopUpUserControl toolBarGroupPopUp = new Rhino.UI.Controls.ToolBarGroupPopUpUserControl(poppedUpFrom);
        toolBarGroupPopUp.LoadToolBarGroup(this);
        Point pt = ptScreen;
        switch (justify)
        {
          default:
          case ToolBar.PopUpToolBarJustification.TopLeft: 
            break;
          case ToolBar.PopUpToolBarJustification.Center:
            pt.X = ptScreen.X - toolBarGroupPopUp.InitialSize.Width/2;
            pt.Y = ptScreen.Y - toolBarGroupPopUp.InitialSize.Height/2;
            break;
          case ToolBar.PopUpToolBarJustification.TopRight:
            pt.X = ptScreen.X - toolBarGroupPopUp.InitialSize.Width;
            break;
          case ToolBar.PopUpToolBarJustification.BottomRight:
            pt.X = ptScreen.X - toolBarGroupPopUp.InitialSize.Width;
            pt.Y = ptScreen.Y - toolBarGroupPopUp.InitialSize.Height;
            break;
          case ToolBar.PopUpToolBarJustification.BottomLeft:
            pt.Y = ptScreen.Y - toolBarGroupPopUp.InitialSize.Height;
            break;
        }

        toolBarGroupPopUp.ShowToolBarGroup(pt);
      }
      catch
      {
        bRet = false;
      }


      return bRet;
    }

    public enum DockLocation
    {
      top = 0,
      left,
      right,
      bottom
    }

    /// <summary>
    /// Any value outside the four named members yields an empty string.
    /// </summary>
    static public String DockLocationToString(DockLocation location)
    {
      switch (location)
      {
        case DockLocation.top:
          return "top";
        case DockLocation.left:
          return "left";
        case DockLocation.right:
          return "right";
        case DockLocation.bottom:
          return "bottom";
      }
      return string.Empty;
    }

    /// <summary>
    /// Reads from the live dock bar, or from Placement, which is created on demand. The setter
    /// docks a live bar through the manager, otherwise it just stores the side.
    /// </summary>
    public DockLocation DockedAt
    {
      get
      {
        if (null != m_DockBar)
        {
          return DockBarDockLocationToDockLocation(m_DockBar.GetDockLocation());
        }
        else
        {
          if (null == Placement)
            Placement = new ToolBarGroupPlacement();
          return Placement.DockLocation;
        }
      }
      set
      {
        if (DockedAt != value)
        {
          IsModified = true;

          if (null != m_DockBar)
          {
            MIROZO.UI.MRhinoDockBarManager.DockDockBar(m_DockBar.DockBarID, (uint)DockLocationToDockBarDockLocation(value));
          }
          else
          {

            if(null==Placement)
              Placement = new ToolBarGroupPlacement();

            if (null != Placement)
              Placement.DockLocation = value;
          }
        }
      }
    }

    /// <summary>
    /// Pushes each item's display style to its toolbar.
    /// </summary>
    public void SynchToolBarItemDisplayStyle()
    {
      for(int i=0; i<Count; i++)
      {
        ToolBarGroupItem groupItem = ItemFrom(i);
        if(null!=groupItem)
          groupItem.SynchToolBarItemDisplayStyle();
      }

    }
    /// <summary>
    /// Any location other than the four edges, including floating, maps to left.
    /// </summary>
    public static DockLocation DockBarDockLocationToDockLocation(MIROZO.UI.MRhinoUiDockBar.DockLocation location)
    {
      switch (location)
      {
        case MIROZO.UI.MRhinoUiDockBar.DockLocation.cdlLeft :
          return DockLocation.left;
        case MIROZO.UI.MRhinoUiDockBar.DockLocation.cdlRight:
          return DockLocation.right;
        case MIROZO.UI.MRhinoUiDockBar.DockLocation.cdlTop:
          return DockLocation.top;
        case MIROZO.UI.MRhinoUiDockBar.DockLocation.cdlBottom:
          return DockLocation.bottom;
        default:
          return DockLocation.left;
      }
    }

    /// <summary>
    /// Undefined enum values map to cdlLeft.
    /// </summary>
    public static MIROZO.UI.MRhinoUiDockBar.DockLocation DockLocationToDockBarDockLocation(DockLocation location)
    {
      switch (location)
      {
        case DockLocation.top:
          return MIROZO.UI.MRhinoUiDockBar.DockLocation.cdlTop;
        case DockLocation.left:
          return MIROZO.UI.MRhinoUiDockBar.DockLocation.cdlLeft;
        case DockLocation.right:
          return MIROZO.UI.MRhinoUiDockBar.DockLocation.cdlRight;
        case DockLocation.bottom:
          return MIROZO.UI.MRhinoUiDockBar.DockLocation.cdlBottom;
        default:
          return MIROZO.UI.MRhinoUiDockBar.DockLocation.cdlLeft;
      }
    }

    /// <summary>
    /// Setting a non-edge location such as floating sets IsFloating to true rather than choosing a
    /// side.
    /// </summary>
    public MIROZO.UI.MRhinoUiDockBar.DockLocation DockBarDockLocation
    {
      get
      {
        return DockLocationToDockBarDockLocation(DockedAt);
      }
      set
      {


        if (value == MIROZO.UI.MRhinoUiDockBar.DockLocation.cdlTop)
          DockedAt = DockLocation.top;
        else if (value == MIROZO.UI.MRhinoUiDockBar.DockLocation.cdlLeft)
          DockedAt = DockLocation.left;
        else if (value == MIROZO.UI.MRhinoUiDockBar.DockLocation.cdlRight)
          DockedAt = DockLocation.right;
        else if (value == MIROZO.UI.MRhinoUiDockBar.DockLocation.cdlBottom)
          DockedAt = DockLocation.bottom;
        else
          IsFloating = true;
      }
    }

    /// <summary>
    /// During CreateDockBar, and whenever there is no dock bar, the value comes from Placement. The
    /// setter toggles a live dock bar's docking, which is enough because it only acts when the
    /// value actually differs.
    /// </summary>
    public bool IsFloating
    {
      get
      {
        if (null != m_DockBar && false==CreatingDockBar)
          return m_DockBar.IsFloating();
        else
        {
          if (null == Placement)
            Placement = new ToolBarGroupPlacement();
          return (null == Placement || Placement.Floating);
        }
      }

      set
      {
        if (value != IsFloating)
        {
          IsModified = true;

          if (null != m_DockBar)
            m_DockBar.ToggleDocking();
          else
          {
            if (null == Placement)
              Placement = new ToolBarGroupPlacement();
            if (null != Placement)
              Placement.Floating = value;
          }
        }
      }
    }

    /// <summary>
    /// One dock bar ID is kept per bitness. DockBarID exposes only the one for the running process.
    /// </summary>
    private Guid m_GuidDockBar32Bit = System.Guid.Empty;
    private Guid m_GuidDockBar64Bit = System.Guid.Empty;

    public Guid DockBarID
    {
      get
      {
        return (Utilities.RunningIn32BitWindows) ? m_GuidDockBar32Bit : m_GuidDockBar64Bit;
        
      }
      // Empty and unchanged values are ignored. A new ID is also pushed to a live dock bar.
      internal set
      {
        if (Guid.Empty != value && value != DockBarID)
        {
          if (Utilities.RunningIn32BitWindows)
            m_GuidDockBar32Bit = value;
          else
            m_GuidDockBar64Bit = value;
          if(null!=DockBar)
            DockBar.DockBarID = value;
        }
      }
    }

    /// <summary>
    /// Last floating position; updated from the dock bar during writing and written only when
    /// non-empty.
    /// </summary>
    public Point m_ptFloating = Point.Empty;
     

    ToolBarGroupDockBar m_DockBar;
    public ToolBarGroupDockBar DockBar
    {
      get { return m_DockBar; }
    }

    /// <summary>
    /// Forgets the dock bar without hosing it or unlinking its group control, unlike Dispose.
    /// </summary>
    public void ClearDockBarPointer()
    {
      m_DockBar = null;
    }

    /// <summary>
    /// Null after CreateDockBar succeeds. Getters that need it without a dock bar recreate a
    /// default one.
    /// </summary>
    public ToolBarGroupPlacement Placement
    {
      get { return m_placement; }
      set { m_placement = value; }
    }

    #endregion  members functions and data members to get embedded ToolBar Control
  }
}
