using System;
using System.IO;

namespace Rhino.UI.Controls.Internal
{
  /// <summary>Helpers of the toolbar code: the process kind and the user's toolbar folder.</summary>
  internal static class Utilities
  {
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
