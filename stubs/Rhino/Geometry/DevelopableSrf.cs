// Stand-in for the CAD host's developable-surface tools: kernel work; untwisting rulings fails, as the host answers it.
using System.Collections.Generic;
namespace Rhino.Geometry
{
  public static class DevelopableSrf
  {
    public static bool UntwistRulings(NurbsCurve rail0, NurbsCurve rail1, ref IEnumerable<Point2d> rulings) { return false; }
  }
}
