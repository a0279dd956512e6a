using System;
using System.Collections.Generic;
using System.IO;
using MIROZO.UI;

namespace Rhino.UI.Controls.Internal
{
  /// <summary>Helpers of the toolbar code: running macros, the process kind, design mode and the user's toolbar folder.</summary>
  internal static class Utilities
  {
    /// <summary>Runs a clicked macro's script in the host; a missing macro or an empty script runs nothing.</summary>
    public static bool RunScript(System.Windows.Forms.Control sender, Macro macro, bool bEcho)
    {
      return null != macro && !string.IsNullOrEmpty(macro.Script) && RhinoApp.RunScript(macro.Script, bEcho);
    }

    /// <summary>True while a forms designer hosts the control.</summary>
    public static bool InDesignMode
    {
      get { return System.ComponentModel.LicenseManager.UsageMode == System.ComponentModel.LicenseUsageMode.Designtime; }
    }

    /// <summary>True in a 32-bit process on Windows; dock bar ids are kept per process kind.</summary>
    public static bool RunningIn32BitWindows
    {
      get { return IntPtr.Size == 4 && Environment.OSVersion.Platform == PlatformID.Win32NT; }
    }

    /// <summary>The folder of the user's workspace files: UI in the host's user data folder (made when missing).</summary>
    public static bool RhinoRoamingProfileToolBarFolder(out string sFolder)
    {
      sFolder = Path.Combine(Rhino.ApplicationSettings.FileSettings.GetDataFolder(true), "UI");
      Directory.CreateDirectory(sFolder);
      return true;
    }

    /// <summary>A copy of a menu entry with copies of its items and submenu.</summary>
    public static MRuiCreateMenu NewMRuiCreateMenu(MRuiCreateMenu src)
    {
      if (null == src)
        return null;
      var copy = new MRuiCreateMenu
      {
        m_sMenuString = src.m_sMenuString,
        m_sExtendRhinoMenuString = src.m_sExtendRhinoMenuString,
        m_hBitmap = src.m_hBitmap,
        m_idFile = src.m_idFile,
        m_idMenu = src.m_idMenu,
        m_idMenuItem = src.m_idMenuItem,
        m_bIsSeporator = src.m_bIsSeporator,
        m_bChecked = src.m_bChecked,
        m_bEnabled = src.m_bEnabled,
        m_SubMenu = NewMRuiCreateMenu(src.m_SubMenu),
        m_RuntimeMenuItemID = src.m_RuntimeMenuItemID,
        m_hMenu = src.m_hMenu,
        m_iMenuItemIndex = src.m_iMenuItemIndex,
        m_iCustomMenuType = src.m_iCustomMenuType,
      };
      foreach (MRuiCreateMenu item in src.m_MenuItems)
        copy.m_MenuItems.Add(NewMRuiCreateMenu(item));
      return copy;
    }

    /// <summary>
    /// Host menu names in the user's language mapped to their English names, for menu paths written to files. The
    /// host's menus carry their English names, so there is nothing to map.
    /// </summary>
    public static Dictionary<string, string> LocaleToEnglistMenuDictionary()
    {
      return new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
    }

    /// <summary>A Guid as a C++ UUID initializer: { 0x12345678, 0x1234, 0x1234, { 0x12, ... } }.</summary>
    public static string GuidToCppStructString(Guid id)
    {
      byte[] b = id.ToByteArray();
      var tail = new string[8];
      for (int i = 0; i < 8; i++)
        tail[i] = "0x" + b[8 + i].ToString("x2");
      return string.Format("{{ 0x{0:x8}, 0x{1:x4}, 0x{2:x4}, {{ {3} }} }}", BitConverter.ToUInt32(b, 0), BitConverter.ToUInt16(b, 4), BitConverter.ToUInt16(b, 6), string.Join(", ", tail));
    }
  }
}
