using System;
using System.Drawing;
using MIROZO.UI;
using Rhino.UI.Controls;

namespace RhinoXmlUiDotNet
{
  /// <summary>
  /// State of the toolbar manager shared by the workspace files: the two sidebars (a group of the user's choice, and
  /// the most recently used buttons), and whether toolbars are being loaded, files saved at shutdown, or a reset of
  /// the toolbars waits for the next start.
  /// </summary>
  internal static class RhinoXmlUiRuiManager
  {
    public static readonly Guid Sidebar1ID = new Guid("6B2DB4F4-7BC9-4E5F-9C0A-7D2C1E3A5B01");
    public static readonly Guid SidebarMRUID = new Guid("6B2DB4F4-7BC9-4E5F-9C0A-7D2C1E3A5B02");

    static ToolBarGroupDockBar g_sidebar1;
    static ToolBarGroupDockBar g_sidebar_mru;

    public static ToolBarGroupDockBar Sidebar1 { get { return g_sidebar1; } }
    public static ToolBarGroupDockBar SidebarMRU { get { return g_sidebar_mru; } }

    /// <summary>The sidebars made so far.</summary>
    public static ToolBarGroupDockBar[] Sidebars
    {
      get { return Array.FindAll(new[] { g_sidebar1, g_sidebar_mru }, bar => null != bar); }
    }

    public static bool LoadingToolBars { get; set; }
    public static bool SavingFilesOnShutdown { get; set; }
    public static bool ToolbarResetPending { get; set; }

    /// <summary>The host's menu file (its menus, each item with the macro it takes its bitmap from), in the UI folder.</summary>
    public static string RhinoMenuBitmapsFromMacroFileName
    {
      get
      {
        string folder;
        Rhino.UI.Controls.Internal.Utilities.RhinoRoamingProfileToolBarFolder(out folder);
        return System.IO.Path.Combine(folder, "RhinoMenuBitmapsFromMacros.xml");
      }
    }

    /// <summary>Makes the two sidebars as hidden dock bars on the left of the host window, once.</summary>
    public static void CreateSidebars()
    {
      if (null == g_sidebar1)
        g_sidebar1 = NewSidebar(Sidebar1ID, Rhino.UI.Localization.LocalizeString("Sidebar", 222), false);
      if (null == g_sidebar_mru)
        g_sidebar_mru = NewSidebar(SidebarMRUID, Rhino.UI.Localization.LocalizeString("Most Recently Used", 223), true);
    }

    static ToolBarGroupDockBar NewSidebar(Guid id, string name, bool bMRU)
    {
      var bar = new ToolBarGroupDockBar(new ToolBarGroupDockBarControl(true, bMRU), id, name, true);
      return MRhinoDockBarManager.CreateRhinoDockBar(MIROZO.Rhino.RhUtil.GetPlugInInstance(), bar, false, MRhinoUiDockBar.DockLocation.cdlLeft, MRhinoUiDockBar.DockStyle.cdsDocked, Point.Empty) ? bar : null;
    }
  }
}
