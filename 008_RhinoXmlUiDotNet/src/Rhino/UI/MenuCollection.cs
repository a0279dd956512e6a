using System;
using Rhino.UI.Generic;

namespace Rhino.UI
{
  /// <summary>
  /// The menus of a file: its own menus for the host's menu bar, or (extend) the entries it adds to the host's menus,
  /// held by one top menu whose entries each name the host menu they go into.
  /// </summary>
  internal sealed class MenuCollection : Collection<Menu>
  {
    readonly bool m_bExtend;

    internal MenuCollection(RuiFile file, bool bExtend) : base(file)
    {
      m_bExtend = bExtend;
    }

    public override string DefaultNewNamePrefix
    {
      get { return Localization.LocalizeString("Menu", 95); }
    }

    public override string RuiTag { get { return m_bExtend ? "extend_rhino_menus" : "menus"; } }
    public override string RuiItemTag { get { return "menu"; } }

    public override bool ModifyItem(Guid guidItemToModify, Menu itemToModify)
    {
      return ModifyItemKeepingID(guidItemToModify, itemToModify);
    }

    /// <summary>A menu of this collection or a submenu in one of them, by id; null when none has it.</summary>
    public Menu FindMenu(Guid idMenu)
    {
      foreach (Menu menu in this)
      {
        Menu found = FindMenu(menu, idMenu);
        if (null != found)
          return found;
      }
      return null;
    }

    static Menu FindMenu(Menu menu, Guid idMenu)
    {
      if (menu.ID == idMenu)
        return menu;
      foreach (MenuItem item in menu)
      {
        Menu found = null == item.SubMenu ? null : FindMenu(item.SubMenu, idMenu);
        if (null != found)
          return found;
      }
      return null;
    }

    /// <summary>The menu that holds the entries added to the host's menus; made when the file has none.</summary>
    public Menu ExtendRhinoMenusTopMenu
    {
      get
      {
        if (0 == Count)
        {
          using (var menu = new Menu())
          {
            menu.CreateID();
            AddItem(menu);
          }
        }
        return ItemFrom(0);
      }
    }

    /// <summary>Puts each entry of the top menus into the host menu its extend string names.</summary>
    public void ExtendRhinoMenuAddToRhino()
    {
      foreach (Menu menu in this)
      {
        MIROZO.UI.MRuiCreateMenu created = menu.NewRuiCreateMenu();
        foreach (MIROZO.UI.MRuiCreateMenu entry in created.m_MenuItems)
        {
          var single = new MIROZO.UI.MRuiCreateMenu
          {
            m_idFile = created.m_idFile,
            m_idMenu = created.m_idMenu,
            m_iCustomMenuType = created.m_iCustomMenuType,
            m_sExtendRhinoMenuString = string.IsNullOrEmpty(entry.m_sExtendRhinoMenuString) ? created.m_sExtendRhinoMenuString : entry.m_sExtendRhinoMenuString
          };
          single.m_MenuItems.Add(entry);
          if (!string.IsNullOrEmpty(single.m_sExtendRhinoMenuString))
            Toolbars.ToolbarsPlugIn.ThePlugIn.RuiManager.AddMenuToMenuBar(ref single);
        }
      }
    }

    /// <summary>Takes this file's entries out of the host's menus and empties the top menus.</summary>
    public void DeleteExtendedItems()
    {
      bool bDeleted = false;
      foreach (Menu menu in this)
      {
        while (menu.Count > 0)
        {
          MenuItem item = menu[menu.Count - 1];
          IntPtr hMenu;
          int index;
          bool found = null == item.SubMenu
            ? Menu.ParentHMenuAndSubMenuIndex(item.ExtendRhinoMenu, File.ID, menu.ID, item.ID, out hMenu, out index)
            : Menu.ParentHMenuAndSubMenuIndex(item.SubMenu.ExtendRhinoMenu, File.ID, item.SubMenu.ID, Guid.Empty, out hMenu, out index);
          if (found && Toolbars.RhInteropServices.DeleteMenu(hMenu, (uint)index, Toolbars.RhInteropServices.MF_BYPOSITION) > 0)
            bDeleted = true;
          menu.DeleteItem(menu.Count - 1);
        }
      }
      if (bDeleted)
        Toolbars.RhInteropServices.DrawMenuBar(Toolbars.ToolbarsPlugIn.ThePlugIn.RuiManager.MainMenu());
    }
  }
}
