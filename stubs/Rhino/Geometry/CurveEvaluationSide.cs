// Stand-in for the CAD host's CurveEvaluationSide enum.
namespace Rhino.Geometry
{
  public enum CurveEvaluationSide { Default = 0, Below = -1, Above = 1 }
}
