// Stand-in for the CAD host's curvature-analysis settings: analysis meshes are kernel work (none carry curvature
// here), so the automatic range leaves the settings as they are.
namespace Rhino.ApplicationSettings
{
  public static class CurvatureAnalysisSettings
  {
    public static CurvatureAnalysisSettingsState GetCurrentState() { return new CurvatureAnalysisSettingsState(); }
    public static void CalculateCurvatureAutoRange(Geometry.Mesh[] meshes, ref CurvatureAnalysisSettingsState settings) { }
  }
}
