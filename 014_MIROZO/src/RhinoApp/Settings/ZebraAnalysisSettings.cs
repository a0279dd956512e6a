using System.Runtime.InteropServices;
using MIROZO.Rhino;

namespace MIROZO.RhinoApp.Settings
{
  using RhinoApp = MIROZO.Rhino.RhinoApp;

  /// <summary>
  /// Controls how Zebra analysis is drawn.
  /// </summary>
  public abstract class ZebraAnalysisSettings
  {
    /// <summary>
    /// Gets a value indicating whether the stripes are vertical.
    /// </summary>
    public static bool VerticalStripes
    {
      // This fetches the zebra settings from the analysis-mode settings and then reads the flag.
      // Any nonzero native value means vertical stripes.
      [return: MarshalAs(UnmanagedType.U1)]
      get { return 0 != UnsafeNativeMethods.CRhinoZebraAnalysisSettings_VerticalStripes(UnsafeNativeMethods.CRhinoAnalysisModeSettings_ZebraAnalysisSettings(RhinoApp.NativeSettings)); }
    }
  }
}
