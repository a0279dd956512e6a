using System;
using System.IO;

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
  }
}
