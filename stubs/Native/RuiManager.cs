// Stand-in for the host's menu manager of the legacy SDK: the host's main menu bar (its own top menus File, Edit,
// View, Tools, Help) built with the windowing library's menu functions (user32, a native stand-in the host stand-in
// loads); plug-in menus from MRuiCreateMenu trees are added to the bar, or into the host menu their extend string
// names, and each added entry is recorded so the plug-in can find its position again to delete it.
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace MIROZO.UI
{
  public partial class RuiManager
  {
    const uint MF_POPUP = 0x10, MF_SEPARATOR = 0x800, MF_CHECKED = 0x8, MF_GRAYED = 0x1;
    static readonly string[] g_host_menus = { "&File", "&Edit", "&View", "&Tools", "&Help" };
    static IntPtr g_main_menu;
    /// <summary>Added entries: (file, menu, item) to the menu they were put in and the entry's submenu or command id.</summary>
    static readonly Dictionary<Tuple<Guid, Guid, Guid>, Tuple<IntPtr, IntPtr, uint>> g_entries = new Dictionary<Tuple<Guid, Guid, Guid>, Tuple<IntPtr, IntPtr, uint>>();

    [DllImport("user32.dll")] static extern IntPtr CreateMenu();
    [DllImport("user32.dll")] static extern IntPtr CreatePopupMenu();
    [DllImport("user32.dll", CharSet = CharSet.Unicode)] static extern bool AppendMenuW(IntPtr menu, uint flags, IntPtr id, string text);
    [DllImport("user32.dll")] static extern int GetMenuItemCount(IntPtr menu);
    [DllImport("user32.dll")] static extern IntPtr GetSubMenu(IntPtr menu, int pos);
    [DllImport("user32.dll")] static extern uint GetMenuItemID(IntPtr menu, int pos);
    [DllImport("user32.dll", CharSet = CharSet.Unicode)] static extern int GetMenuStringW(IntPtr menu, uint item, System.Text.StringBuilder text, int max, uint flags);

    /// <summary>The host's main menu bar.</summary>
    public IntPtr MainMenu() { return HostMainMenu; }

    static IntPtr HostMainMenu
    {
      get
      {
        if (IntPtr.Zero == g_main_menu)
        {
          g_main_menu = CreateMenu();
          foreach (var name in g_host_menus) AppendMenuW(g_main_menu, MF_POPUP, CreatePopupMenu(), name);
        }
        return g_main_menu;
      }
    }

    /// <summary>Text of the entry at a position of a menu.</summary>
    public static string MenuString(IntPtr menu, int pos)
    {
      var text = new System.Text.StringBuilder(256);
      GetMenuStringW(menu, (uint)pos, text, text.Capacity, 0x400);
      return text.ToString();
    }

    /// <summary>The host menu a path names: top menus, then submenus, separated by backspaces; '&amp;' marks are ignored.</summary>
    static IntPtr HostMenuFromPath(string path)
    {
      IntPtr menu = HostMainMenu;
      foreach (var name in path.Split('\b'))
      {
        IntPtr sub = IntPtr.Zero;
        for (int i = 0; i < GetMenuItemCount(menu) && IntPtr.Zero == sub; i++)
          if (string.Equals(MenuString(menu, i).Replace("&", ""), name.Replace("&", ""), StringComparison.OrdinalIgnoreCase)) sub = GetSubMenu(menu, i);
        if (IntPtr.Zero == sub) return IntPtr.Zero;
        menu = sub;
      }
      return menu;
    }

    /// <summary>
    /// Adds a plug-in menu: without an extend string as a new top menu of the bar, with one into the host menu it names.
    /// Sets the menu's handle and its position in the menu it went to; false when the named host menu does not exist.
    /// </summary>
    public bool AddMenuToMenuBar(ref MRuiCreateMenu menu)
    {
      if (null == menu) return false;
      if (string.IsNullOrEmpty(menu.m_sExtendRhinoMenuString))
      {
        IntPtr popup = BuildPopup(menu);
        menu.m_iMenuItemIndex = GetMenuItemCount(HostMainMenu);
        AppendMenuW(HostMainMenu, MF_POPUP, popup, menu.m_sMenuString);
        menu.m_hMenu = popup;
        g_entries[Tuple.Create(menu.m_idFile, menu.m_idMenu, Guid.Empty)] = Tuple.Create(HostMainMenu, popup, 0u);
        return true;
      }
      IntPtr host = HostMenuFromPath(menu.m_sExtendRhinoMenuString);
      if (IntPtr.Zero == host) return false;
      menu.m_hMenu = host;
      menu.m_iMenuItemIndex = GetMenuItemCount(host);
      foreach (var item in menu.m_MenuItems) Append(host, item);
      return true;
    }

    static IntPtr BuildPopup(MRuiCreateMenu menu)
    {
      IntPtr popup = CreatePopupMenu();
      foreach (var item in menu.m_MenuItems) Append(popup, item);
      return popup;
    }

    static void Append(IntPtr parent, MRuiCreateMenu item)
    {
      var key = Tuple.Create(item.m_idFile, null != item.m_SubMenu ? item.m_SubMenu.m_idMenu : item.m_idMenu, null != item.m_SubMenu ? Guid.Empty : item.m_idMenuItem);
      if (null != item.m_SubMenu)
      {
        IntPtr popup = BuildPopup(item.m_SubMenu);
        AppendMenuW(parent, MF_POPUP, popup, item.m_sMenuString);
        g_entries[key] = Tuple.Create(parent, popup, 0u);
      }
      else if (item.m_bIsSeporator)
        AppendMenuW(parent, MF_SEPARATOR, IntPtr.Zero, null);
      else
      {
        AppendMenuW(parent, (item.m_bChecked ? MF_CHECKED : 0) | (item.m_bEnabled ? 0 : MF_GRAYED), (IntPtr)item.m_RuntimeMenuItemID, item.m_sMenuString);
        g_entries[key] = Tuple.Create(parent, IntPtr.Zero, item.m_RuntimeMenuItemID);
      }
    }

    /// <summary>
    /// The menu that holds an added entry and the entry's position in it: a file's menu or submenu by the menu id and an
    /// empty item id, a single item by both ids. Zero when the entry was not added or is gone.
    /// </summary>
    public static IntPtr FindExtendMenuItem(string extendRhinoMenu, Guid idFile, Guid idMenu, Guid idMenuItem, ref int index)
    {
      index = -1;
      Tuple<IntPtr, IntPtr, uint> entry;
      if (!g_entries.TryGetValue(Tuple.Create(idFile, idMenu, idMenuItem), out entry)) return IntPtr.Zero;
      for (int i = 0; i < GetMenuItemCount(entry.Item1); i++)
      {
        if (IntPtr.Zero != entry.Item2 ? GetSubMenu(entry.Item1, i) == entry.Item2 : GetMenuItemID(entry.Item1, i) == entry.Item3)
        {
          index = i;
          return entry.Item1;
        }
      }
      return IntPtr.Zero;
    }

    /// <summary>
    /// The host's menu bar as a menu tree: one entry per top menu with its items and submenus. Entries a plug-in added
    /// carry its file, menu and item ids and the workspace-menu type (6); the host's own keep the default type.
    /// </summary>
    public void GetRhinoMainMenus(ref MRuiCreateMenu root)
    {
      if (null == root) root = new MRuiCreateMenu();
      root.m_hMenu = HostMainMenu;
      root.m_MenuItems = MenuTree(HostMainMenu);
    }

    static List<MRuiCreateMenu> MenuTree(IntPtr menu)
    {
      var items = new List<MRuiCreateMenu>();
      for (int i = 0; i < GetMenuItemCount(menu); i++)
      {
        var item = new MRuiCreateMenu { m_sMenuString = MenuString(menu, i), m_hMenu = menu, m_iMenuItemIndex = i };
        IntPtr sub = GetSubMenu(menu, i);
        uint id = GetMenuItemID(menu, i);
        foreach (var entry in g_entries)
        {
          if (entry.Value.Item1 == menu && (IntPtr.Zero != sub ? entry.Value.Item2 == sub : IntPtr.Zero == entry.Value.Item2 && entry.Value.Item3 == id))
          {
            item.m_idFile = entry.Key.Item1;
            item.m_idMenu = entry.Key.Item2;
            item.m_idMenuItem = entry.Key.Item3;
            item.m_iCustomMenuType = 6;
          }
        }
        if (IntPtr.Zero != sub)
        {
          item.m_SubMenu = new MRuiCreateMenu { m_sMenuString = item.m_sMenuString, m_hMenu = sub, m_idFile = item.m_idFile, m_idMenu = item.m_idMenu, m_iCustomMenuType = item.m_iCustomMenuType };
          item.m_SubMenu.m_MenuItems = MenuTree(sub);
          item.m_MenuItems = item.m_SubMenu.m_MenuItems;
        }
        else
        {
          item.m_RuntimeMenuItemID = id;
          item.m_bIsSeporator = string.IsNullOrEmpty(item.m_sMenuString) && 0 == id;
        }
        items.Add(item);
      }
      return items;
    }

    /// <summary>The host puts the bitmaps the file names on its menu items: recorded (printed); the stand-in draws no menus.</summary>
    public bool AssignMacroBitmapsToRhinoMenus(string fileName)
    {
      Console.WriteLine("[menus] bitmaps assigned from " + fileName);
      return System.IO.File.Exists(fileName);
    }

    /// <summary>The host's toolbar reset, which takes effect at the next start: recorded (printed).</summary>
    public void ToolBarResetCommand(string ruiFile)
    {
      Console.WriteLine("[toolbars] reset to " + (ruiFile ?? "the default workspace") + " at the next start");
    }
  }
}
