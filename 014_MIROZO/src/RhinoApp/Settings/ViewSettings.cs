using System.Runtime.InteropServices;
using MIROZO.Rhino;

namespace MIROZO.RhinoApp.Settings
{
  using RhinoApp = MIROZO.Rhino.RhinoApp;

  /// <summary>
  /// Provides access to the view settings for the Rhino application.
  /// </summary>
  public abstract class ViewSettings
  {
    /// <summary>
    /// Gets the pan increment.
    /// </summary>
    public static double PanIncrement
    {
      // The value is read from native settings on every access and is never cached.
      get { return UnsafeNativeMethods.CRhinoViewSettings_PanIncrement(RhinoApp.NativeSettings); }
    }

    /// <summary>
    /// Specifies if the view is being rotated to view or not.
    /// </summary>
    public static bool RotateToView
    {
      [return: MarshalAs(UnmanagedType.U1)]
      get { return UnsafeNativeMethods.CRhinoViewSettings_RotateToView(RhinoApp.NativeSettings); }
    }
  }
}
