/*
 * Describes one entry of a Menu. An entry is either a normal, check, radio or separator item that
 * points at a macro by macro id and macro library id, or a holder for a nested submenu. The icon
 * and bitmap id come from the referenced macro, which is found in the item's own file or through
 * RuiEnvironment by library id. Setters mark the item modified, and the XML methods read and write
 * the item type, flags and macro ids; an item with a submenu writes the submenu instead of itself.
 */
using System;
using System.Xml;
using Rhino.UI;

namespace Rhino.UI
{
  internal sealed class MenuItem : Generic.SubItem<Rhino.UI.MenuItem, Rhino.UI.Menu>
  {
    private Menu m_SubMenu = null;
    private Guid m_MacroID = Guid.Empty;
    private Guid m_MacroLibraryID = Guid.Empty;

    internal enum kItemType
    {
      normal = 0,
      separator = 1,
      check = 2,
      radio = 3
    }
    private kItemType m_ItemType = kItemType.normal;

    private bool m_bEnabled = true;
    private bool m_bChecked = false;

    private bool m_bDemandLoadUpdatePlugIn = false;
    private string m_sExtendRhinoMenu = string.Empty;

    //Constructor
    public MenuItem()
    {
    }

    //Copy constructor
    public MenuItem(MenuItem src)
      : base(src)
    {
      CopyFrom (src);
    }

    /// <summary>
    /// Disposes the owned submenu first, which deletes that menu's bitmap handles, then the base.
    /// </summary>
    public override void Dispose()
    {
      if (null != m_SubMenu)
      {
        m_SubMenu.Dispose();
        m_SubMenu = null;
      }

      base.Dispose();
    }

    public override MenuItem Clone()
    {
      return new MenuItem (this);
    }

    public override void CopyFrom(MenuItem src)
    {
      BaseCopyFrom(src);

      m_MacroID = src.m_MacroID;
      m_MacroLibraryID = src.m_MacroLibraryID;

      // The runtime id is copied too, so a clone answers to the same id in Menu.ItemFrom.
      m_nRuntimeMenuItemID = src.m_nRuntimeMenuItemID;

      m_ItemType = src.m_ItemType;
      m_bEnabled = src.m_bEnabled;
      m_bChecked = src.m_bChecked;
      m_bDemandLoadUpdatePlugIn = src.m_bDemandLoadUpdatePlugIn;

      if (src.SubMenu == null)
        m_SubMenu = null;
      else
      {
        // An existing submenu is overwritten with Menu.CopyFrom rather than replaced; a missing
        // one is created with the Menu copy constructor.
        if (SubMenu == null)
          m_SubMenu = new Menu (src.SubMenu);
        else
          m_SubMenu.CopyFrom(src.SubMenu);
      }

      m_sExtendRhinoMenu = src.m_sExtendRhinoMenu;
    }

    ///////////////////////////////////////////////////////////////////////
    #region RUI helpers
    public override string RuiTag
    {
      get { return @"menu_item"; }
    }
    #endregion

    /// properties
    ///
    public bool IsSubMenu
    {
      get { return !(null == m_SubMenu); }
    }

    public Menu SubMenu
    {
      internal set
      {
        // IsModified is raised only when the reference changes.
        if (m_SubMenu != value)
          IsModified = true;
        m_SubMenu = value;
      }
      get
      {
        return m_SubMenu;
      }
    }
    /// same as SubMenu, just a convenience for write-only access
    public Menu SetSubMenu
    {
      set
      {
        if (m_SubMenu != value)
          IsModified = true;
        m_SubMenu = value;
      }
    }
    internal kItemType ItemType
    {
      set
      {
        if (value != m_ItemType)
        {
          m_ItemType = value;
          IsModified = true;
        }
      }
      get
      {
        return m_ItemType;
      }
    }
    public bool IsSeparator
    {
      get { return ItemType == kItemType.separator; }
    }

    public bool IsDemandLoadUpdatePlugIn
    {
      set
      {
        if (value != m_bDemandLoadUpdatePlugIn)
        {
          m_bDemandLoadUpdatePlugIn = value;
          IsModified = true;
        }
      }
      get
      {
        return m_bDemandLoadUpdatePlugIn;
      }
    }
    public bool IsChecked
    {
      get { return m_bChecked; }
      set
      {
        if (value != m_bChecked)
        {
          m_bChecked = value;
          IsModified = true;
        }
      }
    }
    public bool IsEnabled
    {
      get { return m_bEnabled; }
      set
      {
        if (value != m_bEnabled)
        {
          m_bEnabled = value;
          IsModified = true;
        }
      }
    }

    public Guid MacroID
    {
      get { return m_MacroID; }
      set
      {
        if (m_MacroID != value)
          IsModified = true;
        m_MacroID = value;
      }
    }
    public Guid MacroLibraryID
    {
      get { return m_MacroLibraryID; }
      set
      {
        if (m_MacroLibraryID != value)
          IsModified = true;
        m_MacroLibraryID = value;
      }
    }

    public Macro Macro
    {
      get
      {
        // Null when there is no macro id or the library file cannot be found.
        if (Guid.Empty != MacroID)
        {
          RuiFile file = MacroLibraryFile;
          if (null != file)
            return file.Macros.ItemFrom(MacroID);
        }
        return null;
      }
    }

    public override Guid BitmapID
    {
      get
      {
        Macro m = Macro;
        return (null == m ? Guid.Empty : m.BitmapID);
      }
    }

    public RuiFile MacroLibraryFile
    {
      get
      {
        // look here for the macro
        RuiFile file = File;
        // With an empty library id, or one equal to the item's own file id, this is the item's own
        // file. Otherwise it is whatever RuiEnvironment returns for that id, which may be null.
        if (null != file && MacroLibraryID != Guid.Empty && file.ID == MacroLibraryID)
          return file;

        // look for the macro somewhere else
        if (MacroLibraryID != Guid.Empty)
          file = RuiEnvironment.GetRuiFile(MacroLibraryID);

        return file;
      }
    }

    public System.Drawing.Bitmap CachedBitmap
    {
      get
      {
        RuiFile file = MacroLibraryFile;
        if (null != file)
        {
          Macro macro = file.Macros.ItemFrom(MacroID);
          if (null != macro)
            return file.Bitmaps.CachedExtractedBitmap(BitmapCollections.BitmapCollectionID.Small, macro.BitmapID, true);
        }
        return null;
      }
    }

    // you must dispose of bitmap returned
    public System.Drawing.Bitmap ExtractBitmap()
    {
      RuiFile file = MacroLibraryFile;
      if (null != file)
      {
        Macro macro = file.Macros.ItemFrom(MacroID);
        if (null != macro)
          return file.Bitmaps.ExtractBitmap(BitmapCollections.BitmapCollectionID.Small, macro.BitmapID);
      }
      return null;
    }


    /// <summary>
    /// 0 means no id has been assigned yet; Menu.NewRuiCreateMenu sets it.
    /// </summary>
    uint m_nRuntimeMenuItemID = 0;
    public uint RuntimeMenuItemID
    {
      set { m_nRuntimeMenuItemID = value; }
      get { return m_nRuntimeMenuItemID; }
    }

    internal override bool Parse(XmlNode node)
    {
      bool rc = base.Parse (node);
      if (rc)
      {
        // item_type defaults to normal, and any value other than separator, check or radio (in any
        // case) also gives normal. These strings are the enum names that WriteItemAttributes
        // writes, so they read back unchanged.
        string s = @"normal";
        Rhino.UI.XML.StringParse.GetNodeAttributeString(node, @"item_type", ref s);
        if (string.Compare(s, @"separator", StringComparison.InvariantCultureIgnoreCase) == 0)
          m_ItemType = kItemType.separator;
        else if (string.Compare(s, @"check", StringComparison.InvariantCultureIgnoreCase) == 0)
          m_ItemType = kItemType.check;
        else if (string.Compare(s, @"radio", StringComparison.InvariantCultureIgnoreCase) == 0)
          m_ItemType = kItemType.radio;
        else
          m_ItemType = kItemType.normal;

        // Each field is passed by ref, so its present value is what the helper starts from.
        Rhino.UI.XML.StringParse.GetNodeAttributeBool(node, @"enabled", ref m_bEnabled);
        Rhino.UI.XML.StringParse.GetNodeAttributeBool(node, @"checked", ref m_bChecked);
        Rhino.UI.XML.StringParse.GetNodeAttributeBool(node, @"DemandLoadUpdatePlugIn", ref m_bDemandLoadUpdatePlugIn);
        Rhino.UI.XML.StringParse.GetNodeAttributeString(node, @"ExtendRhinoMenu", ref m_sExtendRhinoMenu);
      }
      return rc;
    }

    ////////////////
    /// A menu item refers to its macro by the id of the file
    /// that holds the macro and the macro's id.
    ////////////////
    internal override void ParseChildNodes(XmlNode node)
    {
      base.ParseChildNodes(node);

      // macro_id and macro_lib_id are child elements, unlike the flags, which are attributes;
      // names are matched ignoring case.
      if (!string.IsNullOrEmpty(node.Name) && string.Compare(@"macro_id", node.Name, StringComparison.InvariantCultureIgnoreCase) == 0)
        Rhino.UI.XML.StringParse.GetNodeGuid(node, ref m_MacroID);
      else if (!string.IsNullOrEmpty(node.Name) && string.Compare(@"macro_lib_id", node.Name, StringComparison.InvariantCultureIgnoreCase) == 0)
        Rhino.UI.XML.StringParse.GetNodeGuid(node, ref m_MacroLibraryID);
    }

    internal override void WriteItemAttributes(XmlWriter writer)
    {
      base.WriteItemAttributes(writer);

      writer.WriteAttributeString(@"item_type", ItemType.ToString());
      // enabled is written only when false, and checked and DemandLoadUpdatePlugIn only when true,
      // that is, only when they differ from the fields' initial values.
      if (!IsEnabled)
        writer.WriteAttributeString(@"enabled", IsEnabled.ToString());
      if (IsChecked)
        writer.WriteAttributeString(@"checked", IsChecked.ToString());
    if (IsDemandLoadUpdatePlugIn)
      writer.WriteAttributeString(@"DemandLoadUpdatePlugIn", IsDemandLoadUpdatePlugIn.ToString());

      if (!string.IsNullOrEmpty(ExtendRhinoMenu))
        writer.WriteAttributeString(@"ExtendRhinoMenu", ExtendRhinoMenu);
   }

    internal override void Write(XmlWriter writer)
    {
      // A submenu item has no element of its own: it writes the submenu's menu element, which
      // Menu.ParseChildNodes turns back into a submenu item.
      if (IsSubMenu)
      {
        SubMenu.Write (writer);
        return;
      }
      else
        base.Write(writer);
    }

    internal override void WriteItem(XmlWriter writer)
    {
      // An empty guid is left out.
      if (MacroID != Guid.Empty)
           writer.WriteElementString(@"macro_id", MacroID.ToString ());
      if (MacroLibraryID != Guid.Empty)
        writer.WriteElementString(@"macro_lib_id", MacroLibraryID.ToString());
    }

    public string ExtendRhinoMenu
    {
      set
      {
        // Passes the value on to the submenu so both hold the same string; IsModified is set
        // without checking for a change.
        if (SubMenu != null)
          SubMenu.ExtendRhinoMenu = value;
        m_sExtendRhinoMenu = value; IsModified = true;
      }
      get { return m_sExtendRhinoMenu; }
    }
  }
}
