/*
 * Extends IOnBezierCurve with minimum and maximum distance queries against other curve-tree or
 * surface-tree Béziers, and exposes an associated IOnCurveLeafBox.
 */
using System;

namespace MIROZO.OpenNURBS
{
  [Obsolete]
  public interface IOnCurveTreeBezier : IOnBezierCurve
  {
    double MinimumDistanceTo(IOnSurfaceTreeBezier other);
    double MinimumDistanceTo(IOnCurveTreeBezier other);
    double MaximumDistanceTo(IOnSurfaceTreeBezier other);
    double MaximumDistanceTo(IOnCurveTreeBezier other);

    IOnCurveLeafBox m_leafbox { get; }
	}
}
