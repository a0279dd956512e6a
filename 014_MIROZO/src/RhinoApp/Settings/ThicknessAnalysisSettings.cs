using MIROZO.OpenNURBS;
using MIROZO.OpenNURBS.ValueTypes;
using MIROZO.Rhino;

namespace MIROZO.RhinoApp.Settings
{
  using RhinoApp = MIROZO.Rhino.RhinoApp;

  /// <summary>
  /// Controls how thickness analysis draws.
  /// </summary>
  public abstract class ThicknessAnalysisSettings
  {
    /// <summary>
    /// Gets the distance range.
    /// </summary>
    public static Interval DistanceRange
    {
      get
      {
        // This goes from the analysis-mode settings to the thickness settings and reads their
        // range. Each get re-reads native state, so the Interval reflects the settings at call
        // time.
        var pSettings = UnsafeNativeMethods.CRhinoThicknessAnalysisSettings_DistanceRange(UnsafeNativeMethods.CRhinoAnalysisModeSettings_ThicknessAnalysisSettings(RhinoApp.NativeSettings));
        return new Interval(pSettings);
      }
    }
  }
}
