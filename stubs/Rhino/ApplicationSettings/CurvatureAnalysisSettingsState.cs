// Stand-in for the CAD host's curvature-analysis display settings (a snapshot of them).
namespace Rhino.ApplicationSettings
{
  public class CurvatureAnalysisSettingsState
  {
  }
}
