namespace MIROZO.RhinoApp.Settings
{
  /// <summary>
  /// Defines how edge analysis is drawn.
  /// </summary>
  public abstract class EdgeAnalysisSettings
  {
  }
}
