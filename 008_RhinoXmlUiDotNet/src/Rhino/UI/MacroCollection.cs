/*
 * Keeps the macros of one RUI file and finds which toolbar and menu items point at a given macro.
 * ModifyItem overwrites an item in place and reports the old and new state through ItemModified.
 * Dump prints the list to the Rhino command line. MacroReferenceCount walks the owning file's
 * toolbars and its whole menu tree to count and collect references.
 */
using System;

namespace Rhino.UI
{
  internal sealed class MacroCollection : Rhino.UI.Generic.Collection<Macro>
  {
    internal MacroCollection (RuiFile file) : base(file){}

    public override string DefaultNewNamePrefix
    {
      get { return Rhino.UI.Localization.LocalizeString("Macro", 76); }
    }

    public override bool ModifyItem(Guid guidItemToModify, Macro itemToModify)
    {
      // Returns false when no item has that guid.
      Macro item = ItemFrom(guidItemToModify);
      bool rc = (null != item);
      if (rc)
      {
        Guid id = item.ID;
        // The old state is cloned before CopyFrom so ItemModified receives both versions.
        // Afterwards the item's own ID is put back and its imported-from file and item ids are
        // cleared.
        Macro old_item = item.Clone();

        item.CopyFrom(itemToModify);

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
      get { return @"macros"; } // do not loc.
    }
    public override string RuiItemTag
    {
      get { return @"macro_item"; } // do not loc.
    }
    
    public void Dump(bool bIncludeMacro)
    {
      
      // Tooltip and help lines appear only for non-null sets; bIncludeMacro adds each script below
      // them.
      foreach (Macro m in this)
      {
        Rhino.RhinoApp.WriteLine("Macro item <id:{0}> Text<{1}>", m.TextString, (null == m.Text ? @"null" : m.Text.Text));
        if (null != m.ToolTip)
          Rhino.RhinoApp.WriteLine("\tTooltip = {0}", m.ToolTip.Text);
        if (null != m.HelpText)
          Rhino.RhinoApp.WriteLine("\tHelp text = {0}", m.HelpText.Text);
        if (bIncludeMacro)
          Rhino.RhinoApp.WriteLine("\tMacro\n{0}", m.Script);
      }
    }

    /// <summary>
    /// Counts the references to macro idMacro in library idMacroLib and appends each referring item
    /// to the lists passed in; the lists are only added to, never cleared. A toolbar item that uses
    /// the macro on both buttons counts twice and goes into both toolbar lists.
    /// </summary>
    public int MacroReferenceCount(Guid idMacroLib, Guid idMacro,
      ref System.Collections.Generic.List<Rhino.UI.MenuItem> menu_items,
      ref System.Collections.Generic.List<Rhino.UI.ToolBarItem> toolbar_items_left,
      ref System.Collections.Generic.List<Rhino.UI.ToolBarItem> toolbar_items_right)
    {
      // Returns 0 when there is no file, or when the library id is empty and this file holds no
      // such macro.
      if (null == File || (System.Guid.Empty == idMacroLib && File.Macros.IndexOf(idMacro) < 0))
        return 0;

      int rc = 0;

      // check toolbars
      for (int ndxToolbar = 0; ndxToolbar < File.ToolBars.Count; ndxToolbar++)
      {
        ToolBar toolbar = File.ToolBars[ndxToolbar];
        if (null == toolbar)
          continue;

        for (int ndxItem = 0; ndxItem < toolbar.Count; ndxItem++)
        {
          ToolBarItem item = toolbar.ItemFrom(ndxItem);
          if (null != item && item.LeftMacroLibraryID == idMacroLib && item.LeftMacroID == idMacro)
          {
            rc++;
            toolbar_items_left.Add(item);
          }
          if (null != item && item.RightMacroLibraryID == idMacroLib && item.RightMacroID == idMacro)
          {
            rc++;
            toolbar_items_right.Add(item);
          }
        }
      }

      // check menus
      System.Collections.Generic.List<Rhino.UI.Menu> menus = new System.Collections.Generic.List<Menu>(File.Menus.Count);
      for (int i = 0; i < File.Menus.Count; i++)
      {
        menus.Add (File.Menus.ItemFrom(i));
      }
      // The menus list grows while it is walked, so submenus found along the way are searched too,
      // breadth first, without recursion. An item with a submenu is only expanded; its own macro
      // ids are not checked.
      for (int iMenus = 0; iMenus < menus.Count; iMenus++)
      {
        Menu menu = menus[iMenus];
        if (null == menu)
          continue;

        for (int ndxItem = 0; ndxItem < menu.Count; ndxItem++)
        {
          MenuItem item = menu.ItemFrom(ndxItem);
          if (null != item && null != item.SubMenu)
          {
            menus.Add(item.SubMenu);
          }
          else if (null != item && item.MacroLibraryID == idMacroLib && item.MacroID== idMacro)
          {
            rc++;
            menu_items.Add (item);
          }
        }
      }

      return rc;
    }
  }
}
