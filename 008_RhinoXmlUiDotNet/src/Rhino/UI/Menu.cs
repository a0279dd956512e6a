/*
 * Represents one RUI menu: an ordered list of menu items, where an item holding a submenu nests
 * another Menu, plus an ExtendRhinoMenu string. It reads and writes its XML form, turning a nested
 * menu element into a submenu item. It also builds an MRuiCreateMenu tree that CreateMenu hands to
 * the plug-in's RuiManager to add to the menu bar. While building that tree it creates GDI bitmap
 * handles for item icons and keeps them until Dispose deletes them. Runtime item ids come from one
 * static counter shared by every menu.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Xml;
using Rhino.UI;

namespace Rhino.UI
{
  internal sealed class Menu : Generic.ItemWithSubItems<Rhino.UI.Menu, Rhino.UI.MenuItem>
  {
    string m_sExtendRhinoMenu = string.Empty;
    /// <summary>
    /// Holds each HBITMAP that NewRuiCreateMenu makes for this menu; Dispose deletes them.
    /// </summary>
    readonly List<IntPtr> m_RhinoMenuBitmapCache = new List<IntPtr>();

    //Constructor
    public Menu()
    {
      // Both constructors hook Menu_ItemAdded so that an added submenu item is wired into this
      // menu's item collection.
      ItemAdded += new ItemEventHandler(Menu_ItemAdded);
    }

    public Menu(Menu src)
      : base(src)
    {
      CopyFrom (src);

      ItemAdded += new ItemEventHandler(Menu_ItemAdded);
    }

    public override void Dispose()
    {
      base.Dispose();

      // cleanup menu bitmap handles
      if (null != m_RhinoMenuBitmapCache)
      {
        for (int i = 0; i < m_RhinoMenuBitmapCache.Count; i++)
        {
          if (m_RhinoMenuBitmapCache[i] != IntPtr.Zero)
            Toolbars.RhInteropServices.DeleteObject(m_RhinoMenuBitmapCache[i]);
        }
        m_RhinoMenuBitmapCache.Clear();
      }
    }

    /// <summary>
    /// Walks the added item's submenu tree breadth first through a growing list. Each nested menu
    /// gets this menu's m_ItemCollection, and each nested item's parent is set to the menu that
    /// holds it. Items without a submenu return at once.
    /// </summary>
    void Menu_ItemAdded(Menu sender, int index, MenuItem item)
    {
      if (null == item || null == item.SubMenu)
        return;

      List<Menu> menus = new List<Menu>();
      menus.Add(item.SubMenu);

      for (int i = 0; i < menus.Count; i++)
      {
        Menu m = menus[i];
        m.m_ItemCollection = m_ItemCollection;
        for (int j = 0; j < m.Count; j++)
        {
          MenuItem mi = m[j];
          mi.m_ParentItem = m;
          if (null != mi.SubMenu)
            menus.Add(mi.SubMenu);
        }
      }
    }
    //Copy constructor
    public override Menu Clone()
    {
      return new Menu (this);
    }

    public override void CopyFrom(Menu src)
    {
      BaseCopyFrom(src);

      m_sExtendRhinoMenu = src.m_sExtendRhinoMenu;
    }

    /// <summary>
    /// Depth-first search for a runtime id through this menu and its submenus, stopping at the
    /// first match. Id 0, the value of items never given an id, is not searched and returns null.
    /// </summary>
    internal MenuItem ItemFrom(uint nRuntimMenuItemID)
    {
      MenuItem mi = null;
      if (nRuntimMenuItemID > 0)
      {
        for (int i = 0; null == mi && i < Count; i++)
        {
          MenuItem item = ItemFrom(i);
          if (item.RuntimeMenuItemID == nRuntimMenuItemID)
            mi = item;
          else if (null != item.SubMenu)
            mi = item.SubMenu.ItemFrom(nRuntimMenuItemID);
        }
      }
      return mi;
    }

    public override string DefaultNewNamePrefix
    {
      get { return Rhino.UI.Localization.LocalizeString("Menu item", 94); }
    }

    public override bool ModifyItem(Guid guidItemToModify, MenuItem itemToModify)
    {
      // Same steps as MacroCollection.ModifyItem: clone the old state, copy in place, restore the
      // ID, clear the imported-from ids, then notify.
      MenuItem item = ItemFrom(guidItemToModify);
      bool rc = (null != item);
      if (rc)
      {
        Guid id = item.ID;
        MenuItem old_item = item.Clone();

        item.CopyFrom (itemToModify);

        item.m_Guid = id;
        item.m_ImportedFromFile = Guid.Empty;
        item.m_ImportedFromItem = Guid.Empty;

        // Call notification function
        if (null != ItemModified)
          ItemModified.Invoke(this, old_item, item);
      }
      return rc;
    }

    public override string RuiTag
    {
      get { return "menu"; }
    }

    public override string RuiSubItemTag
    {
      get { return "menu_item"; }
    }

    internal override void ParseChildNodes(System.Xml.XmlNode node)
    {
      base.ParseChildNodes(node);

      // A nested menu element, matched to RuiTag ignoring case, is parsed as its own Menu and
      // wrapped in a new MenuItem as that item's submenu. If the nested parse fails, nothing is
      // added.
      if (!string.IsNullOrEmpty(node.Name) && string.Compare(node.Name, RuiTag, true) == 0)
      {
        Menu menu = new Menu();
        if (menu.Parse(node))
        {
          MenuItem item = new MenuItem();
          item.SetSubMenu = menu;
          m_CollectionItems.AddItem (item);
        }
      }
    }

    internal override bool Parse(XmlNode node)
    {
      bool rc = base.Parse (node);
      if (rc)
      {
        // The attribute stores a backspace character as the two characters ^b, and reading turns
        // them back into \b; WriteItemAttributes does the reverse. s starts as the current value
        // and is passed by ref.
        string s = m_sExtendRhinoMenu;
        Rhino.UI.XML.StringParse.GetNodeAttributeString(node, @"ExtendRhinoMenu", ref s);
        if (null != s)
          m_sExtendRhinoMenu = s.Replace(@"^b", "\b");
        else
          m_sExtendRhinoMenu = null;
      }
      return rc;
    }


      internal override void WriteItemAttributes (XmlWriter writer)
    {
      base.WriteItemAttributes(writer);

      if (!string.IsNullOrEmpty (ExtendRhinoMenu))
      {
        string s = ExtendRhinoMenu;
        if (null != s)
          s = s.Replace("\b", @"^b");
        writer.WriteAttributeString(@"ExtendRhinoMenu", s);
      }
    }

    /// <summary>
    /// Prints this menu and then each item, indenting one more tab per nesting level; a submenu
    /// item is printed through the submenu's own Dump.
    /// </summary>
    public void Dump(string sTab)
    {
      if (null == sTab)
        sTab = "";


      Rhino.RhinoApp.WriteLine(sTab + @"Menu <id:" + TextString + @"> Text<" + (null == Text ? @"null" : Text.Text) + @">");
      
      foreach (MenuItem item in this)
      {
        if (null == item.SubMenu)
          Rhino.RhinoApp.WriteLine(sTab + "\tMenu item <id:" + item.TextString + "> Label<" + (null == item.Text ? "null" : item.Text.Text) + ">");
        else
          item.SubMenu.Dump (sTab + "\t");
      }
    }

    /// <summary>
    /// Shared by all Menu instances and starts at 1, because 0 marks an item without an id.
    /// </summary>
    static uint m_nNextMenuItemID = 1;
    /// <summary>
    /// Builds the create-menu description for this menu and, by recursion, for every submenu. Each
    /// item record carries the file, menu and item ids, the runtime id, a label, the separator,
    /// checked and enabled flags, and for normal items an icon handle.
    /// </summary>
    internal MIROZO.UI.MRuiCreateMenu NewRuiCreateMenu()
    {
      MIROZO.UI.MRuiCreateMenu mcm = new MIROZO.UI.MRuiCreateMenu();
      mcm.m_idFile = File.ID;
      mcm.m_idMenu = ID;
      mcm.m_iCustomMenuType = (int)MIROZO.UI.HRuiCustomMenuType.hRuiCustomMenuType_Menu;
      mcm.m_sMenuString = this.TextString;
      mcm.m_sExtendRhinoMenuString = this.ExtendRhinoMenu;

      Size BitmapSize = UI.BitmapCollection.SmallBitmapSize;
      // One scratch bitmap and one Graphics are reused for every item. GetHbitmap makes a new
      // handle from the current pixels each time, so redrawing the scratch does not touch earlier
      // handles.
      using (Bitmap bitmap_scratch = new Bitmap(BitmapSize.Width, UI.BitmapCollection.SmallBitmapSize.Height, System.Drawing.Imaging.PixelFormat.Format24bppRgb))
      using (Graphics g = System.Drawing.Graphics.FromImage(bitmap_scratch))
      {

        for (int i = 0; i < Count; i++)
        {
          MenuItem item = this[i];
          if (null != item)
          {

            MIROZO.UI.MRuiCreateMenu mrcm = new MIROZO.UI.MRuiCreateMenu();
            mrcm.m_idFile = mcm.m_idFile;
            mrcm.m_idMenu = mcm.m_idMenu;
            mrcm.m_idMenuItem = item.ID;
            mrcm.m_iCustomMenuType = (int)MIROZO.UI.HRuiCustomMenuType.hRuiCustomMenuType_Menu;
            mrcm.m_sExtendRhinoMenuString = item.ExtendRhinoMenu;

            if (item.ItemType == MenuItem.kItemType.normal)
            {
              // Menu bitmaps are drawn onto the menu color so they get
              // no stray transparent color. The cached bitmap is used
              // because extracting it each time is slow.

              Bitmap icon = item.CachedBitmap;
              if (null != icon)
              {
                // Draw the icon into the bitmap_scratch
                g.Clear(System.Drawing.SystemColors.Menu);
                g.DrawImageUnscaled(icon, 0, 0);

                // set hbitmaps
                mrcm.m_hBitmap = bitmap_scratch.GetHbitmap();
                // Each call to this method adds new handles here for Dispose to delete.
                m_RhinoMenuBitmapCache.Add(mrcm.m_hBitmap);
              }
            }

            // Only items that are neither separators nor submenus and have no id yet get one; once
            // set, it is kept. For example, the first menu built gives its items 1, 2 and 3, and a
            // later rebuild reuses those ids.
            if (item.RuntimeMenuItemID < 1 && !item.IsSeparator && !item.IsSubMenu)
              item.RuntimeMenuItemID = m_nNextMenuItemID++;
            mrcm.m_RuntimeMenuItemID = item.RuntimeMenuItemID;

            // override label if macro label is non blank
            Macro m = item.Macro;
            if (null != m)
              mrcm.m_sMenuString = m.MenuTextString;

            // but if macro label also blank, use the menu item's label (a submenu's own title)
            if (string.IsNullOrEmpty (mrcm.m_sMenuString))
              mrcm.m_sMenuString = (item.IsSubMenu ? item.SubMenu.TextString : item.TextString);

            mrcm.m_bIsSeporator = item.IsSeparator;
            mrcm.m_bChecked = item.IsChecked;
            mrcm.m_bEnabled = item.IsEnabled;
            // The child's bitmap handles go into the child menu's own cache.
            if (item.IsSubMenu && null != item.SubMenu)
              mrcm.m_SubMenu = item.SubMenu.NewRuiCreateMenu();

            // Add sub item
            mcm.m_MenuItems.Add(mrcm);
          }
        }
      }
      return mcm;
    }

    // Finds parent's HMENU and position of sub menu
    internal bool ParentHMenuAndSubMenuIndex(out IntPtr hMenuParent, out int iSubMenuIndex)
    {
      return ParentHMenuAndSubMenuIndex(ExtendRhinoMenu, File.ID, ID, Guid.Empty, out hMenuParent, out iSubMenuIndex);
    }

    // Finds the HMENU holding an added entry (a menu or submenu by its id, an item by menu and item id) and its position
    internal static bool ParentHMenuAndSubMenuIndex(string sExtendRhinoMenu, Guid idFile, Guid idMenu, Guid idMenuItem, out IntPtr hMenuParent, out int iSubMenuIndex)
    {
      // Preset to -1 because it is passed by ref to FindExtendMenuItem.
      iSubMenuIndex = -1;
      // Succeeds only when a parent handle and a position are found.
      hMenuParent = MIROZO.UI.RuiManager.FindExtendMenuItem(sExtendRhinoMenu, idFile, idMenu, idMenuItem, ref iSubMenuIndex);
      return IntPtr.Zero != hMenuParent && iSubMenuIndex >= 0;
    }
    internal bool CreateMenu()
    {
      MIROZO.UI.MRuiCreateMenu mcm = NewRuiCreateMenu();
      // mcm is passed by ref, so the manager may change it.
      Toolbars.ToolbarsPlugIn.ThePlugIn.RuiManager.AddMenuToMenuBar(ref mcm);
      return false;
    }
    public string ExtendRhinoMenu
    {
      // Marks the menu modified even when the value is unchanged.
      set { 
        m_sExtendRhinoMenu = value;
        IsModified = true;
      }
      get { return m_sExtendRhinoMenu; }
    }
  }
}
