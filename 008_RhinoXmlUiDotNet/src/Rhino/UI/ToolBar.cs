/*
 * Holds an ordered list of ToolBarItem plus a bitmap ID, an item display style and a flag for
 * whether its menu bitmaps are cached. It is read from and written to a "tool_bar" XML element.
 * Property setters set m_bIsModified only when the value changes. ModifyItem replaces an item's
 * contents but keeps its identity, and AddItemAtIndex refuses an item linked to its own toolbar.
 * CacheMenuBitmaps preloads small bitmaps through linked toolbars, and PopUpToolBar shows the
 * toolbar as a pop-up placed relative to a screen point.
 */
using System;
using System.Globalization;
using System.Xml;
using Rhino.UI.Generic;
using System.Drawing;
using Rhino.UI.XML;
using Rhino.UI.Controls;

namespace Rhino.UI
{
  #region ToolBar class

  internal sealed class ToolBar : ItemWithSubItems<ToolBar, ToolBarItem>
  {
    Guid m_BitmapID = Guid.Empty;


    RuiSettings.ItemDisplayStyle m_ItemDisplayStyle;

    bool m_bMenuBitmapsCached = false; // Right click menu items

    public ToolBar() : base() {}

    public ToolBar(ToolBar src) : base(src)
    {
      CopyFrom(src);
    }

    public override ToolBar Clone()
    {
      return new ToolBar(this);
    }

    /// <summary>
    /// The base copy runs even when src is null; the toolbar-specific fields are copied only from a
    /// non-null src.
    /// </summary>
    public override void CopyFrom(ToolBar src)
    {
      BaseCopyFrom(src);

      if ( null != src )
      {
        m_BitmapID = src.m_BitmapID;
        m_ItemDisplayStyle = src.m_ItemDisplayStyle;
        m_bMenuBitmapsCached = src.m_bMenuBitmapsCached;
      }
    }

    public override string DefaultNewNamePrefix
    {
      get { return Localization.LocalizeString("Toolbar item", 185); }
    }

    /// <summary>
    /// Returns false when no item has that ID. Otherwise the found item takes every value from
    /// itemToModify, keeps its own ID and loses its import source. ItemModified then receives a
    /// clone of the old state and the updated item.
    /// </summary>
    public override bool ModifyItem(Guid guidItemToModify, ToolBarItem itemToModify)
    {
      ToolBarItem foundItem = ItemFrom(guidItemToModify);

      bool rc = (null != foundItem);

      if ( rc )
      {
        Guid id = foundItem.ID;
        ToolBarItem oldItem = foundItem.Clone();

        foundItem.CopyFrom(itemToModify);
        foundItem.m_Guid = id;
        foundItem.m_ImportedFromFile = Guid.Empty;
        foundItem.m_ImportedFromItem = Guid.Empty;

        if (ItemModified != null)
          ItemModified(this, oldItem, foundItem);

      }
      return rc;
    }

    /// <summary>
    /// Element names used when this toolbar and its items are written to and read from XML.
    /// </summary>
    public override string RuiTag { get { return "tool_bar"; } }
    public override string RuiSubItemTag { get { return "tool_bar_item"; } }

    #region Buttons

    public static Size ButtonSize { get { return RuiSettings.ToolBarButtonSize; } }
    public static Size ButtonBorders { get { return RuiSettings.ToolBarButtonBorders; } }
    #endregion 

    #region Stuff for toolbarupo

    internal RuiSettings.ItemDisplayStyle ToolBarItemItemDisplayStyle
    {
      get { return m_ItemDisplayStyle; }
      set
      {
        if (value != m_ItemDisplayStyle)
        {
          m_bIsModified = true;
          m_ItemDisplayStyle = value;
        }
      }
    }


    #endregion 
    #region BitmapID

    public bool BitmapExists
    {
      // False when the toolbar belongs to no file.
      get { return File != null && File.Bitmaps.Exists(RuiSettings.ToolBarBitmap, BitmapID); }
    }

    public override Guid BitmapID
    {
      get { return m_BitmapID; }
      set
      {
        if (value != m_BitmapID)
        {
          m_bIsModified = true;
          m_BitmapID = value;
        }
      }
    }

    #endregion 

    /// <summary>
    /// True as soon as any item is linked in any style; an empty toolbar gives false.
    /// </summary>
    public bool IncludesLinkedItem
    {
      get
      {
        for (int i = 0; i < Count; ++i)
        {
          if (ItemFrom(i).LinkStyle != ToolBarItem.kLinkStyle.Unlinked)
            return true;
        }

        return false;
      }
    }

    /// <summary>
    /// Only a direct link to this same toolbar is refused, with a message and -1; longer link
    /// cycles are left to the menu walk's repeat check.
    /// </summary>
    public override int AddItemAtIndex(ToolBarItem itemToAdd, int iInsertAt)
    {
      if ( itemToAdd != null && itemToAdd.LinkedToolBarID == ID )
      {
        RhinoApp.Write(string.Format(System.Globalization.CultureInfo.InvariantCulture,
          Localization.LocalizeString("Can not add item \"{0}\" to toolbar \"{1}\", can not be linked to itself\n", 186), itemToAdd, this));

        return -1; // Do not add tlbx's to themselves.
      }

      return base.AddItemAtIndex(itemToAdd, iInsertAt);
    }

    #region Parsing

    internal override bool Parse(XmlNode node)
    {
      bool rc = base.Parse(node);
      if (rc)
      {
        StringParse.GetNodeAttributeGuid(node, "bitmap_id", ref m_BitmapID);

        RuiSettings.ItemDisplayStyleFromNodeAttribute(node, "item_display_style", ref m_ItemDisplayStyle);
      }
      return rc;
    }

    #endregion 

    #region Writing

    internal override void WriteItemAttributes(XmlWriter writer)
    {
      base.WriteItemAttributes(writer);

      // The bitmap attribute is written only when an ID is set, while the display style is always
      // written.
      if (Guid.Empty != BitmapID)
        writer.WriteAttributeString("bitmap_id", BitmapID.ToString());

      // Write out the item display style
      RuiSettings.WriteNodeAttributeItemDisplayStyleAttribute(writer, "item_display_style", ToolBarItemItemDisplayStyle);

    }

    #endregion

    #region MenuBitmapsCached


    public bool MenuBitmapsCached
    {
      get { return m_bMenuBitmapsCached; }
      set { m_bMenuBitmapsCached = value; }
    }

    /// <summary>
    /// Extracts and caches the toolbar's own small bitmap and each item's bitmap. An item's bitmap
    /// is read from this file when its file ID is empty or matches; otherwise the file is looked up
    /// by ID, and the bitmap is skipped if no file is found. Linked toolbars not yet flagged are
    /// cached recursively.
    /// </summary>
    public void CacheMenuBitmaps()
    {
      RuiFile file = this.File;
      if ( file != null )
      {
        file.Bitmaps.CachedExtractedBitmap(BitmapCollections.BitmapCollectionID.Small, this.BitmapID, true);
        // Flagged before the walk, so a toolbar reached again through a chain of links is skipped.
        m_bMenuBitmapsCached = true;

        for ( int i = 0; i < this.Count; i++ )
        {
          ToolBarItem item = this.m_CollectionItems.InternalFastItemFrom(i);

          Guid file_id;
          Guid bitmap_id;
          item.GetBitmapMacroID(out file_id, out bitmap_id);

          RuiFile tbxFile = null;
          if (file_id == Guid.Empty || file_id == file.ID )
            tbxFile = file;
          else
            tbxFile = RuiEnvironment.GetRuiFile(file_id);

          if (tbxFile != null)
            tbxFile.Bitmaps.CachedExtractedBitmap(BitmapCollections.BitmapCollectionID.Small, bitmap_id, true);

          if ( item.LinkStyle != ToolBarItem.kLinkStyle.Unlinked )
          {
            ToolBar tb = item.LinkedToolBar;
            if ( tb != null && !tb.MenuBitmapsCached )
              tb.CacheMenuBitmaps();
          }
        }
      }
    }
    #endregion

    /// <summary>
    /// Names which corner, or the center, of the pop-up is placed at the given screen point.
    /// </summary>
    internal enum PopUpToolBarJustification
    {
      TopLeft = 1,
      TopRight = 2,
      BottomLeft = 3,
      BottomRight = 4,
      Center = 5
    }

    /// <summary>
    /// Returns false only when building or showing the pop-up throws; a float_to_top item that is
    /// not FloatToTop is silently dropped.
    /// </summary>
    internal bool PopUpToolBar(bool bMiddleMouse, PopUpToolBarJustification justify, Point ptScreen, System.Windows.Forms.Control poppedUpFrom, ToolBarItem float_to_top)
    {
      bool rc = true;

      // Only items with LinkStyle FloatToTop can be floated to the top; any other item is ignored.
      if ( float_to_top != null && float_to_top.LinkStyle != ToolBarItem.kLinkStyle.FloatToTop )
        float_to_top = null;

      try
      {
        if ( ptScreen.X == int.MinValue && ptScreen.Y == int.MinValue ) // Use 'int.MinValue' to mean 'use the cursor position'
          ptScreen = System.Windows.Forms.Cursor.Position;

        ToolBarPopUpUserControl tbc = new ToolBarPopUpUserControl(poppedUpFrom, float_to_top);
        tbc.LoadToolBar(this);

        Point ptFrom = ptScreen;
        PopUpToolBarJustification pu = justify;

        // Shifts the origin by the pop-up's initial size. Example: Center with a 200x60 pop-up at
        // (500, 400) gives (400, 370). TopLeft has no case and leaves the point unchanged.
        switch (pu)
        {
        case PopUpToolBarJustification.Center:
          ptFrom.X -= tbc.InitialSize.Width / 2;
          ptFrom.Y -= tbc.InitialSize.Height / 2;
          break;
        case PopUpToolBarJustification.TopRight:
          ptFrom.X -= tbc.InitialSize.Width;
          break;
        case PopUpToolBarJustification.BottomRight:
          ptFrom.X -= tbc.InitialSize.Width;
          ptFrom.Y -= tbc.InitialSize.Height;
          break;
        case PopUpToolBarJustification.BottomLeft:
          ptFrom.Y -= tbc.InitialSize.Height;
          break;
        }

        tbc.ShowToolBar(ptFrom);
      }
      catch (Exception)
      {
        // The exception is swallowed, and the false result is the only sign of failure.
        rc = false;
      }

      return rc;
    }


  }

  #endregion

}
