/*
 * Keeps an ordered list of loaded RUI files and looks up toolbars, toolbar groups and menus across
 * them by name, file alias or ID. LoadFile, NewFile and ConvertOpenToolBarFiles append to m_Files
 * and return positions in it, while CloseFile removes by position, so an index held elsewhere
 * shifts after a close. Dotted names are split into a file alias, as made by BuildFileAlias from
 * the file and directory names, and an item name. A library collection skips creating menus, dock
 * bars and sidebars on load and skips recording closed files.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using System.IO;
using System.Runtime.InteropServices;

using MIROZO.OpenNURBS;
using MIROZO.Rhino;
using Rhino.UI.Controls;
using Rhino.UI.Controls.Internal;

using MIROZO.UI;
using Rhino;
using Rhino.UI;


using MIROZO.Collections;
using Toolbars;
using RhinoXmlUiDotNet;

namespace Rhino.UI
{
  /// <summary>
  /// Indexes returned by its methods are positions in m_Files; negative values mean not found or
  /// failed.
  /// </summary>
  class RuiFileCollection : IEnumerable
  {
    /// <summary>
    /// A plain collection creates UI for the files it loads.
    /// </summary>
    public RuiFileCollection()
    {
      m_bLibrary = false;
    }

    /// <summary>
    /// Lets a subclass build a collection in library mode, which LoadFile and NewFile pass on to
    /// each new RuiFile.
    /// </summary>
    protected RuiFileCollection( bool bLibrary)
    {
      m_bLibrary = bLibrary;
    }

    /// <summary>
    /// Builds its list from RuiEnvironment.FileCollection and sorts every file with
    /// RuiFile.CompareRuiFiles, except the one named by the default RUI setting, which goes to
    /// index 0. If several files match that name, only the last one seen is returned. Either branch
    /// below leaves the default at the front.
    /// </summary>
    public RuiFile[] GetSortedList()
    {
      List<RuiFile> list = new List<RuiFile>();
      string sDefaultRui = ApplicationSettings.FileSettings.DefaultRuiFile;
      RuiFile defaultRuiFile = null;

      foreach (RuiFile ruiFile in RuiEnvironment.FileCollection)
      {
        if (sDefaultRui.Equals(ruiFile.FileName, StringComparison.InvariantCultureIgnoreCase))
        {
          defaultRuiFile = ruiFile;
        }
        else
        {
          list.Add(ruiFile);
        }
      }
      list.Sort(RuiFile.CompareRuiFiles);
      if ((defaultRuiFile != null) && (list.Count < 1))
      {
        list.Add(defaultRuiFile);
      }
      else if (defaultRuiFile != null)
      {
        list.Insert(0, defaultRuiFile);
      }
      return list.ToArray();
    }

    /// <summary>
    /// Enumerates in load order, the same order the index-based lookups use.
    /// </summary>
    public IEnumerator GetEnumerator()
    {
      return m_Files.GetEnumerator();
    }

    /// <summary>
    /// Returns null for blank input. Without a dot, the first file in load order whose toolbar list
    /// holds the name wins.
    /// </summary>
    public ToolBar ToolBarFromString(string groupName)
    {
      if (string.IsNullOrWhiteSpace(groupName))
      {
        return null;
      }

      ToolBar toolBar = null;

      int iLastDot = groupName.LastIndexOf('.');
      int idx;
      if (iLastDot < 0)
      {
        for (int i = 0; i < m_Files.Count; i++)
        {
          idx = m_Files[i].ToolBars.IndexOf(groupName);
          if (idx >= 0)
          {
            toolBar = m_Files[i].ToolBars[idx];
            if (toolBar != null)
              break;
          }
        }
      }
      else
      {
        string sFileAlias = groupName.Substring(0, iLastDot);
        string sgroupName = groupName.Substring(iLastDot + 1);

        int iterations = 0;
        // Resolves a dotted name such as "a.b.c" by trying the longest alias first: alias "a.b"
        // with name "c", then alias "a" with name "b.c". The dot is kept as each segment moves
        // into the name.
        while ((toolBar == null) && (string.IsNullOrEmpty(sFileAlias) == false) && (string.IsNullOrEmpty(sgroupName) == false))
        {
          // An unknown alias gives FileAliasIndex -1, which FileFrom turns into null.
          RuiFile ruiFile = FileFrom(FileAliasIndex(sFileAlias));
          if (null == ruiFile)
          {
            // When the alias has no dots left, no file alias matched at all, so every file is
            // searched for the whole dotted string as a plain toolbar name. Example: "Levels.Back"
            // with no file aliased "Levels" looks for a toolbar named "Levels.Back".
            iLastDot = sFileAlias.LastIndexOf('.');
            if (iLastDot < 0)
            {
              // Probably have Levels.Back, no file alias so use any file.
              for (int i = 0; i < m_Files.Count; i++)
              {
                toolBar = m_Files[i].ToolBars.ItemFrom(m_Files[i].ToolBars.IndexOf(groupName));
                if (toolBar != null) break;
              }
              break;
            }
            sgroupName = sFileAlias.Substring(iLastDot + 1) + "." + sgroupName;
            sFileAlias = sFileAlias.Substring(0, iLastDot); //remove from the "."
          }
          else
          {
            // A null result keeps the loop going with the same alias and name.
            toolBar = ruiFile.ToolBars.ItemFrom(ruiFile.ToolBars.IndexOf(sgroupName));
          }

          // A matched file that lacks the name changes neither string, so only this cap of 51
          // passes ends that case, with null.
          iterations++; //just in case, probably shouldn't ever happen
          if (iterations > 50) break;
        }
      }

      return toolBar;
    }

    /// <summary>
    /// Same alias walk as ToolBarFromString, but it resolves to a toolbar group; blank input gives
    /// null.
    /// </summary>
    public ToolBarGroup ToolBarGroupFromString(string groupName)
    {
      if (string.IsNullOrWhiteSpace(groupName))
      {
        return null;
      }

      ToolBarGroup toolBarGroup = null;

      int iLastDot = groupName.LastIndexOf('.');
      ToolBar toolBar;
      int idx;
      if (iLastDot < 0)
      {
        // Without a dot, the toolbar is found by name and the group is the one showing only that
        // toolbar.
        for (int i = 0; i < m_Files.Count; i++)
        {
          idx = m_Files[i].ToolBars.IndexOf(groupName);
          if (idx >= 0)
          {
            toolBar = m_Files[i].ToolBars[idx];
            if (toolBar != null)
            {
              // Only a group that shows just this toolbar counts; a toolbar that appears only
              // inside larger groups gives no match in that file, and the search moves on.
              toolBarGroup = m_Files[i].ToolBarGroups.TearOffToolBarExists(toolBar.ID);
              if (null != toolBarGroup)
                break;

            }
          }
        }
      }
      else
      {
        string sFileAlias = groupName.Substring(0, iLastDot);
        string sgroupName = groupName.Substring(iLastDot + 1);

        int iterations = 0;
        while ((toolBarGroup == null) && (string.IsNullOrEmpty(sFileAlias) == false) && (string.IsNullOrEmpty(sgroupName) == false))
        {
          RuiFile ruiFile = FileFrom(FileAliasIndex(sFileAlias));
          if (null == ruiFile)
          {
            iLastDot = sFileAlias.LastIndexOf('.');
            if (iLastDot < 0)
            {
              // Probably have Levels.Back, no file alias so use any file.
              for (int i = 0; i < m_Files.Count; i++)
              {
                toolBarGroup = m_Files[i].ToolBarGroups.ItemFrom(m_Files[i].ToolBarGroups.IndexOf(groupName));
                if (toolBarGroup != null) break;
              }
              break;
            }
            sgroupName = sFileAlias.Substring(iLastDot + 1) + "." + sgroupName;
            sFileAlias = sFileAlias.Substring(0, iLastDot); //remove from the "."
          }
          else
          {
            // As in ToolBarFromString, a miss here leaves both strings unchanged, so the iteration
            // cap ends the loop.
            toolBarGroup = ruiFile.ToolBarGroups.ItemFrom(ruiFile.ToolBarGroups.IndexOf(sgroupName));
          }

          iterations++; //just in case, probably shouldn't ever happen
          if (iterations > 50) break;
        }
      }

      return toolBarGroup;
    }

    /// <summary>
    /// An empty file ID searches every file: first all regular menus across the files, then all
    /// extend-Rhino menus. A specific ID checks only that file, regular menus first; File(Guid)
    /// also resolves the MRU file ID, which is not kept in m_Files.
    /// </summary>
    public Menu MenuFromId(Guid idFile, Guid idMenu)
    {
      Menu menu = null;
      if (Guid.Empty == idFile)
      {
        for (int i = 0; ((menu == null) && (i < Count)); i++)
        {
          menu = File(i).Menus.FindMenu(idMenu);
        }

        for (int i = 0; ((menu == null) && (i < Count)); i++)
        {
          menu = File(i).ExtendRhinoMenus.FindMenu(idMenu);
        }
      }
      else
      {
        RuiFile file = File(idFile);
        menu = (file == null) ? null : file.Menus.FindMenu(idMenu);
        if (menu == null && file != null)
          menu = file.ExtendRhinoMenus.FindMenu(idMenu);
      }
      return menu;
    }

    public MenuItem MenuItemFromId(Guid idFile, Guid idMenu, Guid idMenuItem)
    {
      Menu menu = MenuFromId(idFile, idMenu);
      // The cast reaches ItemFrom(Guid) on the generic item base to find the item by ID.
      return (menu == null) ? null : ((Rhino.UI.Generic.ItemWithSubItems<Menu, MenuItem>)menu).ItemFrom(idMenuItem);
    }

    /// <summary>
    /// For internal use only.
    /// </summary>
    /// <param name="iFile"></param>
    /// <param name="bSaveFile"></param>
    /// <param name="bPrintErrors"></param>
    /// <param name="closeIfSaveFails">
    /// Introduced for in-memory RUI editing to close a file even if the save fails.
    /// </param>
    /// <returns></returns>
    public bool CloseFile(int iFile, bool bSaveFile, bool bPrintErrors, bool closeIfSaveFails = false)
    {
      // Steps run in order: optional save, record as closed, remove from the list, delete Win32
      // menu entries, clear sidebars, then dispose groups and the file. An unknown index gives
      // false.
      RuiFile oFile = FileFrom(iFile);
      if (null == oFile)
      {
        return false;
      }

      // A failed save keeps the file open and returns false unless closeIfSaveFails is set.
      if (bSaveFile && false == oFile.SaveFile(bPrintErrors))
      {
        if (!closeIfSaveFails)
          return false;
      }

      try
      {
        // Library collections and library files are not added to the closed-file list.
        if (IsLibraryCollection == false)
        {
          if (oFile.IsLibraryFile == false)
          {
            RuiEnvironment.AddClosedRuiFileToList(oFile.FileName);
          }
        }

        // Removal happens before teardown, so the file is out of the collection even if a later
        // step throws; the exception is reported and true is still returned.
        m_Files.RemoveAt(iFile);

        bool bDeleted = false;
        // Each extend-Rhino menu entry is located in its parent HMENU and deleted by position.
        // Items with a submenu are found by the submenu's ID, plain items by the menu ID plus the
        // item ID.
        for (int i = 0; i < oFile.ExtendRhinoMenus.Count; i++)
        {
          Menu menu = oFile.ExtendRhinoMenus.InternalFastItemFrom(i);
          if (null == menu)
            continue;

          for (int j = 0; j < menu.Count; j++)
          {
            MenuItem menuItem = menu[j];
            if (menuItem.SubMenu != null)
            {
              IntPtr hMenu;
              Int32 nIndex;
              if (Menu.ParentHMenuAndSubMenuIndex(menuItem.SubMenu.ExtendRhinoMenu, oFile.ID, menuItem.SubMenu.ID, Guid.Empty, out hMenu,
                                                                      out nIndex))
              {
                int id = RhInteropServices.DeleteMenu(hMenu, (uint)nIndex, RhInteropServices.MF_BYPOSITION);
                if (id > 0)
                {
                  bDeleted = true;
                }
              }
            }
            else
            {
              IntPtr hMenu;
              Int32 nIndex;
              if (Menu.ParentHMenuAndSubMenuIndex(menuItem.ExtendRhinoMenu, oFile.ID, menu.ID, menuItem.ID,
                                                                      out hMenu,
                                                                      out nIndex))
              {
                int id = RhInteropServices.DeleteMenu(hMenu, (uint)nIndex, RhInteropServices.MF_BYPOSITION);
                if (id > 0)
                {
                  bDeleted = true;
                }
              }
            }



          }
        }

        // Top-level menus the file added are removed from their parent menus in the same way.
        for (int i = 0; i < oFile.Menus.Count; i++)
        {
          IntPtr hMenu;
          Int32 nIndex;
          if (oFile.Menus.InternalFastItemFrom(i).ParentHMenuAndSubMenuIndex(out hMenu,
                                                            out nIndex))
          {
            int id = RhInteropServices.DeleteMenu(hMenu, (uint)nIndex, RhInteropServices.MF_BYPOSITION);
            if (id > 0)
            {
              bDeleted = true;
            }
          }
        }

        // The menu bar is redrawn only when at least one deletion succeeded.
        if (bDeleted)
        {
          RhInteropServices.DrawMenuBar(ToolbarsPlugIn.ThePlugIn.RuiManager.MainMenu());
        }

        // NOTE: LowLevel - Rui File Collection - Removing File from Sidebars

        Rhino.UI.Controls.ToolBarGroupDockBar[] sidebars = RhinoXmlUiDotNet.RhinoXmlUiRuiManager.Sidebars;
        // Sidebars still showing a group from this file are emptied so they do not point at groups
        // disposed below.
        for (int i = 0; i < sidebars.Length; i++)
        {
          Rhino.UI.Controls.ToolBarGroupDockBar sidebar = sidebars[i];
          if ((sidebar.GroupControl.EmbeddedToolBarGroup != null) &&
                (sidebar.GroupControl.EmbeddedToolBarGroup.File.ID == oFile.ID))
          {
            sidebar.GroupControl.EmbeddedToolBarGroup = null;
            sidebar.GroupControl.ToolBarControl.EmbeddedToolBar = null;
          }
        }

        // Walks backwards so RemoveAt does not shift the entries still to be visited.
        for (int i = oFile.ToolBarGroups.Count - 1; 0 <= i; i--)
        {
          ToolBarGroup toolBarGroup = oFile.ToolBarGroups.m_Items[i];
          oFile.ToolBarGroups.m_Items.RemoveAt(i);
          if (null != toolBarGroup)
          {
            toolBarGroup.Dispose();
          }
        }
        oFile.ToolBarGroups.Dispose();
        oFile.Menus.Dispose(); // Should be empty 

        oFile.Dispose();
      }
      catch (Exception Ex)
      {
        Runtime.HostUtils.ExceptionReport(Ex);
      }

      // White box test discovered that at extant, from the error of trying to 
      // remove items after RhinoApp shutdown; that CloseFile left lingering 
      // references that didn't get flushed until garbage collection the next
      // time Rhino was closed, and then removing the remaining items caused
      // the The CLR Debugger to treat it as a Critical error. 
      GC.Collect();
      GC.WaitForPendingFinalizers();

      // True means the file was found and the save did not block the close, even if teardown
      // threw.
      return true;
    }

    /// <summary>
    /// Starts from the bare file name and prepends parent directory names until the alias is
    /// unused. Example: "C:\x\y\tools.rui" tries "tools", then "y.tools", then "x.y.tools". Returns
    /// an empty string once the directories run out while the alias is still taken.
    /// </summary>
    internal string BuildFileAlias(string sFileName)
    {
      string sFileAlias = Path.GetFileNameWithoutExtension(sFileName);
      if( FileAliasIndex(sFileAlias) >= 0)
      {
        // Conflict: need to prepend directory name until it isn't in conflict.
        string sDirectoryName = Path.GetDirectoryName(sFileName);
        while( FileAliasIndex(sFileAlias) >= 0)
        {
          // If we have iterated to the top without finding a non-conflicting
          // name.
          if( string.IsNullOrEmpty(sDirectoryName) )
          {
            return string.Empty;
          }
          sFileAlias = Path.GetFileName(sDirectoryName) + "." + sFileAlias;
          sDirectoryName = Path.GetDirectoryName(sDirectoryName);
        }
      }
      return sFileAlias;
    }

    /// <summary>
    /// Returns the new index, or the existing index when the file is already open; -1 for a blank
    /// name, -2 for a missing file, -3 when loading or converting fails. Files ending in ".tb" are
    /// converted rather than loaded.
    /// </summary>
    public int LoadFile(string sFileName, bool bCreateControlBars, bool bPrintErrors, bool validatePlugIn)
    {
      if (string.IsNullOrEmpty(sFileName) )
      {
        if (bPrintErrors)
        {
          RhinoApp.Write(Localization.LocalizeString("File name can't be blank\n", 146));
        }
        return -1;
      }

      string sFileType = Path.GetExtension(sFileName);
      bool bFileIsTB = 0 == string.Compare(sFileType, ".tb", StringComparison.OrdinalIgnoreCase);

      RuiFile oFile;
      if (bFileIsTB)
      {
        oFile = ConvertToolbarFile(sFileName, bPrintErrors, false, bCreateControlBars);
      }
      else
      {
        // An already open file returns a non-negative index, which callers cannot tell apart from
        // a fresh load.
        int existingFileIndex = FileIndex(sFileName);
        if (existingFileIndex >= 0)
        {
          if (bPrintErrors)
          {
            RhinoApp.Write(string.Format(Localization.LocalizeString("File \"{0}\" is already open.\n", 316), sFileName));
          }
          return existingFileIndex;
        }

        if (!System.IO.File.Exists(sFileName))
        {
          // A missing .rui file is restored from a file with ".rui_bak" appended to its name, if
          // one exists; a failed copy is reported and falls through to the existence check below.
          if (sFileName.ToLower().EndsWith(".rui") && System.IO.File.Exists(sFileName + ".rui_bak"))
          {
            // Normal for Rhino startup, but there currently is no mechanism to
            // suppress errors.  Errors are suppressed, via the bPrintErrors=false
            // for MRURuiFile_EscapeReplacement.rui_bak
            try
            {
              System.IO.File.Copy(sFileName + ".rui_bak", sFileName, true);                    
            }
            catch (Exception e)
            {
              RhinoApp.WriteLine(string.Format(Localization.LocalizeString("Exception renaming RUI backup file \"{0}\" to \"{1}\"", 381), sFileName + ".rui_bak", sFileName));
              RhinoApp.WriteLine(string.Format(Localization.LocalizeString("Exception: {0}", 410), e.Message));
            }
          }
        }

        // Checked again because the backup copy may have created the file.
        if (false == System.IO.File.Exists(sFileName))
        {
          if (bPrintErrors)
          {
            RhinoApp.Write(string.Format(Localization.LocalizeString("File \"{0}\" does not exist.\n", 148), sFileName));
          }
          return -2;
        }

        oFile = new RuiFile(IsLibraryCollection);

        // A failed load disposes the file; the null then yields -3 at the end.
        if (false == oFile.LoadFile(sFileName, bPrintErrors, validatePlugIn))
        {
          oFile.Dispose();
          oFile = null;
        }

        // UI creation runs only for non-library collections and only when asked: menus,
        // extend-Rhino menus, a dock bar per group, then the first sidebar.
        if (oFile != null && !IsLibraryCollection)
        {
          if (bCreateControlBars)
          {
            for (int i = 0; i < oFile.Menus.Count; i++)
            {
              oFile.Menus.InternalFastItemFrom(i).CreateMenu();
            }

            oFile.ExtendRhinoMenus.ExtendRhinoMenuAddToRhino();

            for (int i = 0; i < oFile.ToolBarGroups.Count; i++)
            {
              oFile.ToolBarGroups.InternalFastItemFrom(i).CreateDockBar();
            }

            // Only the first sidebar is restored from saved settings here.
            InitSidebar(oFile, RhinoXmlUiRuiManager.Sidebar1, RuiSettings.m_SideBar1);
          }
        }
      }

      if (null != oFile)
      {
        if (bFileIsTB)
        {
          // A converted file whose RUI name is already open is not added again; the open file's
          // index is returned.
          if (FileIndex(oFile.FileName) >= 0)
          {
            if (bPrintErrors)
            {
              RhinoApp.Write(string.Format(Localization.LocalizeString("File \"{0}\" was previously converted to {1} and left open.\n", 149), sFileName, oFile.FileName));
            }
            return FileIndex(oFile.FileName);
          }
        }

        m_Files.Add(oFile);

        // Layout is recalculated unless toolbars are being loaded in bulk or this is a library
        // collection.
        if (false == RhinoXmlUiRuiManager.LoadingToolBars && false == IsLibraryCollection)
        {
          MRhinoDockBarManager.RecalcLayout();

          if (bCreateControlBars)
          {
            if (bFileIsTB)
            {
              foreach (ToolBarGroup toolBarGroup in oFile.ToolBarGroups)
              {
                if (null != toolBarGroup)
                {
                  if (toolBarGroup.Visible)
                  {
                    if (null != toolBarGroup.DockBar)
                    {
                      if (toolBarGroup.DockBar.GroupControl != null)
                      {
                        toolBarGroup.DockBar.GroupControl.RecalcLayout(true);
                      }
                    }
                  }
                }
              }
            }
          }
        }

        // The new file was appended, so its index is the last one.
        return m_Files.Count - 1;
      }
      return -3;
    }

    /// <summary>
    /// Embeds the saved group only when the settings name this file's ID and the group still
    /// exists; otherwise the sidebar is left unchanged.
    /// </summary>
    private void InitSidebar(RuiFile file, Rhino.UI.Controls.ToolBarGroupDockBar db, SidebarSaveSettings settings)
    {
      if (null == file)
      {
        return;
      }

      if (null == db)
      {
        return;
      }

      if (null == settings)
      {
        return;
      }

      if (file.ID != settings.m_guidFile)
      {
        return;
      }

      ToolBarGroup toolBarGroup = file.ToolBarGroups.ItemFrom(settings.m_guidGroup);
      if (null != toolBarGroup)
      {
        db.GroupControl.EmbeddedToolBarGroup = toolBarGroup;
      }
    }

    /// <summary>
    /// An unknown name gives index -1, which turns into null.
    /// </summary>
    public RuiFile File(string sFileName)
    {
      return File(FileIndex(sFileName));
    }

    public RuiFile File(int index)
    {
      if (index >= 0 && index < m_Files.Count)
      {
        return m_Files[(int)index];
      }
      return null;
    }

    /// <summary>
    /// The MRU file ID maps to the environment's MRU toolbar file, not to an entry in m_Files.
    /// </summary>
    public RuiFile File(Guid guid)
    {
      if (guid == MRURuiFile.MRUFileID)
        return RuiEnvironment.MRUToolBarFile;
      return File(FileIndex(guid));
    }

    /// <summary>
    /// The first file whose alias matches, ignoring case with the invariant culture, wins; a null
    /// or empty alias gives -1.
    /// </summary>
    public int FileAliasIndex(string sFileAlias)
    {
      if (!string.IsNullOrEmpty(sFileAlias))
      {
        for (int i = 0; i < m_Files.Count; i++)
        {
          if (string.Compare(sFileAlias, m_Files[i].FileAlias, StringComparison.InvariantCultureIgnoreCase) == 0)
          {
            return i;
          }
        }
      }
      return -1;
    }

    // start of ui_cpp\rui_files.cpp //
    // Guid
    public int FileIndex(Guid guid)
    {
      // Guid.Empty never matches, so an unset ID gives -1 even if a file carries it.
      if (Guid.Empty != guid)
      {
        for (int i = 0; i < m_Files.Count; i++)
        {
          if (guid == m_Files[i].ID)
          {
            return i;
          }
        }
      }
      return -1;
    }

    /// <summary>
    /// File names are compared ordinally, ignoring case, so paths differing only in case count as
    /// the same file.
    /// </summary>
    public int FileIndex(string sFileName)
    {
      for (int i = 0; i < m_Files.Count; i++)
      {
        if (string.Compare(sFileName, m_Files[i].FileName, StringComparison.OrdinalIgnoreCase) == 0)
        {
          return i;
        }
      }
      return -1;
    }

    /// <summary>
    /// Library collections get null, so LoadFile reports -3 for a .tb file there.
    /// </summary>
    public RuiFile ConvertToolbarFile(string sFileName, bool bPrintErrors, bool bNewTabForEachLinkedButton, bool bCreateControlBars)
    {
      if (IsLibraryCollection) return null;
      return ConvertToolBarsToRuiFile.Convert(sFileName, bPrintErrors, bNewTabForEachLinkedButton, bCreateControlBars);
    }

    /// <summary>
    /// Every converted file is appended; the return value is how many, with 0 when conversion
    /// yields null.
    /// </summary>
    public int ConvertOpenToolBarFiles(bool bNewTabForEachLinkedButton, bool bCreateControlBars)
    {
      RuiFile[] ruiFiles = ConvertToolBarsToRuiFile.ConvertAll(bNewTabForEachLinkedButton, bCreateControlBars);
      if (null == ruiFiles) return 0;
      foreach (RuiFile file in ruiFiles)
      {
        m_Files.Add(file);
      }
      return ruiFiles.Length;
    }

    /// <summary>
    /// Same bounds check as File(int): an out-of-range index gives null.
    /// </summary>
    public RuiFile FileFrom(int index)
    {
      if (index >= 0 && index < m_Files.Count)
      {
        return m_Files[index];
      }
      return null;
    }

    /// <summary>
    /// Builds a new file holding one toolbar with one item and one visible floating group that has
    /// a single tab for that toolbar, creates its dock bar, saves it and appends it. Returns the
    /// new index, the existing index if the name is already open, or -1 on failure.
    /// </summary>
    public int NewFile(string sFileName, IWin32Window owner)
    {
      if (string.IsNullOrEmpty(sFileName))
      {
        throw new ArgumentException("sFileName can not be empty");
      }

      bool bShowErrors = (owner != null);

      // A null owner is replaced by the main window, and only in that case is the duplicate-name
      // warning shown.
      if (false == bShowErrors)
      {
        owner = RhinoApp.MainWindow();
      }

      int rc = FileIndex(sFileName);
      if (rc >= 0)
      {
        if (false == bShowErrors)
        {
          MessageBox.Show(owner, Localization.LocalizeString("File with that name is already opened", 152), Localization.LocalizeString("New File Error", 153), MessageBoxButtons.OK, MessageBoxIcon.Warning);
        }
        return rc;
      }

      // Stays -1 unless both the toolbar and the group are added.
      rc = -1;

      try
      {
        RuiFile oFile = new RuiFile(IsLibraryCollection);
        oFile.FileName = sFileName;

        ToolBarItem oFirstToolBarItem = new ToolBarItem();

        ToolBar oFirstToolBar = new ToolBar();
        oFirstToolBar.CreateID();
        oFirstToolBar.TextString = oFile.ToolBars.NewItemName(string.Empty);

        oFirstToolBarItem.CreateID();
        oFirstToolBarItem.TextString = oFirstToolBar.NewItemName(string.Empty);

        oFirstToolBar.AddItem(oFirstToolBarItem);

        int iToolBar_New = oFile.ToolBars.AddItem(oFirstToolBar);

        if (iToolBar_New >= 0)
        {
          ToolBarGroupItem oToolBarGroupItem_New = new ToolBarGroupItem();

          ToolBarGroup oToolBarGroup_New = new ToolBarGroup();
          oToolBarGroup_New.CreateID();
          oToolBarGroup_New.TextString = oFile.ToolBarGroups.NewItemName(string.Empty);
          oToolBarGroup_New.Visible = true;
          oToolBarGroup_New.IsFloating = true;
          // The group floats at the current mouse position, copied into its placement's last float
          // position so it reopens there.
          oToolBarGroup_New.m_ptFloating = Cursor.Position;
          if (null != oToolBarGroup_New.Placement)
            oToolBarGroup_New.Placement.m_ptMRUFloatPos = oToolBarGroup_New.m_ptFloating;

          oToolBarGroupItem_New.CreateID();
          oToolBarGroupItem_New.ToolBarID = oFirstToolBar.ID;
          oToolBarGroupItem_New.TextString = oToolBarGroup_New.NewItemName(string.Empty);

          // The only tab is made active before it is added.
          oToolBarGroup_New.ActiveGroupItem = oToolBarGroupItem_New.ID;
          oToolBarGroup_New.AddItem(oToolBarGroupItem_New);

          int iToolBarGroup_New = oFile.ToolBarGroups.AddItem(oToolBarGroup_New);

          if (iToolBarGroup_New >= 0)
          {
            ToolBarGroup oToolBarGroup = oFile.ToolBarGroups.ItemFrom(iToolBarGroup_New);
            if (null != oToolBarGroup)
            {
              oToolBarGroup.CreateDockBar();
            }

            oFile.SaveFile(sFileName, true);
            m_Files.Add(oFile);
            rc = m_Files.Count - 1;
          }
          oToolBarGroupItem_New.Dispose();
        }
        oFirstToolBar.Dispose();
        oFirstToolBarItem.Dispose();
      }
      catch (Exception Ex)
      {
        // Exceptions are reported, not thrown, and rc keeps whatever value it had reached.
        Runtime.HostUtils.ExceptionReport(Ex);
      }

      // end of ui_cpp\rui_files.cpp //

      return rc;
    }

    public int Count
    {
      get { return m_Files.Count; }
    }

    public bool IsLibraryCollection
    {
      get { return m_bLibrary; }
    }

    #region Private

    /// <summary>
    /// Order matters: every index returned or accepted by this class is a position in this list.
    /// </summary>
    protected List<RuiFile> m_Files = new List<RuiFile>();
    /// <summary>
    /// Fixed at construction; read through IsLibraryCollection.
    /// </summary>
    protected bool m_bLibrary;

    #endregion
  };

}
