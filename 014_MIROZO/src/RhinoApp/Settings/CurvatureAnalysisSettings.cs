namespace MIROZO.RhinoApp.Settings
{
  /// <summary>
  /// Defines how curvature analysis is drawn.
  /// </summary>
  public abstract class CurvatureAnalysisSettings
  {
  }
}
