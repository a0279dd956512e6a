using System.Runtime.InteropServices;
using MIROZO.Rhino;

namespace MIROZO.RhinoApp.Settings
{
  using RhinoApp = MIROZO.Rhino.RhinoApp;

  /// <summary>
  /// Controls Rhino's don't repeat command settings.
  /// </summary>
  public abstract class DontRepeatCommandSettings
  {
    /// <summary>
    /// Gets a value indicating whether the don't repeat list is used.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    public static bool UseDontRepeatList()
    {
      // This fetches the don't-repeat settings from the application settings and then reads the
      // flag. The value is re-read from native code on every call.
      return UnsafeNativeMethods.CRhinoDontRepeatCommandSettings_UseDontRepeatList(UnsafeNativeMethods.CRhinoDontRepeatCommandSettings_Get(RhinoApp.NativeSettings));
    }
  }
}
