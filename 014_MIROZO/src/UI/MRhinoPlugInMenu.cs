/*
 * Builds a tree of plug-in menu items in managed form, then finds items by command id or menus by
 * native handle to fire their click and popup events. A root menu, made by the public constructor,
 * holds a single item whose submenu is the real container, and every Append call on the root is
 * forwarded there. Command items and submenu items take their ids from one static counter shared
 * by all menus. Appending is allowed only while m_hMenu is null; ClearHMENUS resets handles across
 * the whole tree so edits are allowed again.
 */
using MIROZO.Rhino;
using Rhino;
using Rhino.Commands;
using System;
using System.Collections.Generic;
namespace MIROZO.UI
{
  public class MRhinoPlugInMenu : IRhinoPlugInMenu
  {
    internal unsafe HMENU__* m_hMenu;
    internal string m_title;
    /// <summary>
    /// Shared by every menu instance, so ids are unique across all menus; each id is handed out
    /// once and the counter only grows.
    /// </summary>
    internal static uint m_next_id;
    internal readonly List<MRhinoMenuItem> m_items;
    internal MRhinoPlugInMenu m_parent_menu;
    static MRhinoPlugInMenu()
    {
      m_next_id = 30000;
    }
    
    /// <summary>
    /// Submenu constructor: no wrapper item is made, so appends go straight into m_items.
    /// </summary>
    internal unsafe MRhinoPlugInMenu(string title, MRhinoPlugInMenu parent)
    {
      m_items = new List<MRhinoMenuItem>();
      m_hMenu = null;
      m_title = title;
      m_parent_menu = parent;
    }
    /// <summary>
    /// A root built here always keeps exactly one item, because its Append methods forward to that
    /// item's submenu. Example: the first AppendString("A", h) on new MRhinoPlugInMenu("Tools")
    /// adds an item with id 30000 to m_items[0].m_submenu.
    /// </summary>
    public unsafe MRhinoPlugInMenu(string title)
    {
      m_items = new List<MRhinoMenuItem>();
      m_hMenu = null;
      m_title = title;
      m_parent_menu = null;

      MRhinoMenuItem menu_item = new MRhinoMenuItem(this);
      menu_item.m_text = title;
      menu_item.m_submenu = new MRhinoPlugInMenu(title, this);
      m_items.Add(menu_item);
    }

    public virtual unsafe void AppendString(string text, EventHandler click_handler, EventHandler popup_handler)
    {
      // Once a native handle has been set, the menu can no longer be changed.
      if (m_hMenu != null)
        throw new InvalidOperationException();

      // A null parent marks the root, which forwards to its single submenu.
      if (null == m_parent_menu)
        m_items[0].m_submenu.AppendString(text, click_handler, popup_handler);
      else
      {
        var pitem = new MRhinoMenuItem(this);
        pitem.m_command_id = m_next_id;
        m_next_id = m_next_id + 1;
        pitem.m_text = text;
        // Adding a null handler leaves the event unchanged.
        pitem.OnItemClick += click_handler;
        pitem.OnPopupItem += popup_handler;
        m_items.Add(pitem);
      }
    }

    public virtual unsafe void AppendString(string text, EventHandler click_handler)
    {
      if (m_hMenu != null)
        throw new InvalidOperationException();

      if (null == m_parent_menu)
        m_items[0].m_submenu.AppendString(text, click_handler);
      else
      {
        var pitem = new MRhinoMenuItem(this);
        pitem.m_command_id = m_next_id;
        m_next_id = m_next_id+1;
        pitem.m_text = text;
        pitem.OnItemClick += click_handler;
        m_items.Add(pitem);
      }
    }

    public virtual unsafe void AppendSeparator()
    {
      if (m_hMenu != null)
        throw new InvalidOperationException();

      // A separator is an item made with only its parent menu: no id or text is set here.
      if (null == m_parent_menu)
        m_items[0].m_submenu.AppendSeparator();
      else
        m_items.Add(new MRhinoMenuItem(this));
    }

    public virtual unsafe IRhinoPlugInMenu AppendSubMenu(string title)
    {
      if (m_hMenu != null)
        throw new InvalidOperationException();

      if (null == m_parent_menu)
        return m_items[0].m_submenu.AppendSubMenu(title);

      var pitem = new MRhinoMenuItem(this);
      // Submenu items also use up an id from the shared counter.
      pitem.m_command_id = m_next_id;
      m_next_id = m_next_id + 1;
      pitem.m_text = title;
      pitem.m_submenu = new MRhinoPlugInMenu(title, this);

      m_items.Add(pitem);
      // The new submenu is returned so the caller can fill it.
      return pitem.m_submenu;
    }

    internal bool FireClickEvent(uint command_id)
    {
      // Searches the whole tree; false means no item has that id.
      MRhinoMenuItem menu_item = FindMenuItem(command_id);
      if (menu_item != null)
      {
        menu_item.FireClickEvent();
        return true;
      }
      return false;
    }
    internal unsafe bool FirePopupEvent(HMENU__* hMenu)
    {
      MRhinoPlugInMenu menu = FindMenu(hMenu);
      if (menu != null)
      {
        // Only the direct items of the matched menu get popup events, and only those that report
        // IsCommand; nested submenus are not visited.
        for (int i = 0; i < menu.m_items.Count; i++)
        {
          MRhinoMenuItem item = menu.m_items[i];
          if (item.IsCommand())
            item.FirePopupEvent();
        }
        return true;
      }
      return false;
    }
    internal MRhinoMenuItem FindMenuItem(uint command_id)
    {
      // A root is unwrapped to its single submenu first, so the root item itself is never matched.
      if (null == m_parent_menu && m_items.Count == 1)
      {
        MRhinoPlugInMenu sub_menu = m_items[0].m_submenu;
        if (null == sub_menu)
          return null;
        return sub_menu.FindMenuItem(command_id);
      }

      // Depth-first: each item's own id is checked before its submenu. Because ids are unique, the
      // first match is the only one.
      for (int i = 0; i < m_items.Count; i++)
      {
        var item = m_items[i];
        if (item.m_command_id == command_id)
          return item;

        var sub_menu = item.m_submenu;
        if (sub_menu != null)
        {
          MRhinoMenuItem sub_item = sub_menu.FindMenuItem(command_id);
          if (sub_item != null)
            return sub_item;
        }
      }
      return null;
    }
    internal unsafe MRhinoPlugInMenu FindMenu(HMENU__* hMenu)
    {
      // Same root unwrapping as FindMenuItem, so the root's own handle is never compared.
      if (null == m_parent_menu && m_items.Count == 1)
      {
        MRhinoPlugInMenu sub_menu = m_items[0].m_submenu;
        if (null == sub_menu)
          return null;
        return sub_menu.FindMenu(hMenu);
      }

      if (m_hMenu == hMenu)
        return this;

      for (int i = 0; i < m_items.Count; i++)
      {
        MRhinoPlugInMenu sub_menu = m_items[i].m_submenu;
        if (sub_menu != null)
        {
          MRhinoPlugInMenu rc = sub_menu.FindMenu(hMenu);
          if (rc != null)
            return rc;
        }
      }

      return null;
    }
    /// <summary>
    /// Recurses through every submenu.
    /// </summary>
    internal unsafe void ClearHMENUS()
    {
      m_hMenu = null;
      for (int i = 0; i < m_items.Count; i++)
      {
        if (m_items[i].m_submenu != null)
          m_items[i].m_submenu.ClearHMENUS();
      }
    }
  }
}
