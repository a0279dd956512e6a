using MIROZO.OpenNURBS;
using MIROZO.OpenNURBS.ValueTypes;
using MIROZO.Rhino;

namespace MIROZO.RhinoApp.Settings
{
  using RhinoApp = MIROZO.Rhino.RhinoApp;

  /// <summary>
  /// Defines how Draft angle analysis is drawn.
  /// </summary>
  public abstract class DraftAngleAnalysisSettings
  {
    /// <summary>
    /// Gets the angle range.
    /// </summary>
    public static Interval AngleRange
    {
      get
      {
        // This goes from the analysis-mode settings to the draft-angle settings and reads their
        // range. Each get re-reads native state, so the Interval reflects the settings at call
        // time.
        var pSettings = UnsafeNativeMethods.CRhinoDraftAngleAnalysisSettings_AngleRange(UnsafeNativeMethods.CRhinoAnalysisModeSettings_DraftAngleAnalysisSettings(RhinoApp.NativeSettings));
        return new Interval(pSettings);
      }
    }
  }
}
