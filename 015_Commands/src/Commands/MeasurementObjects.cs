using Rhino;
using Rhino.Geometry;

namespace Commands.Commands
{
#region General geometry intersection
  // POD class for intersecting with surface control points
  public class PointOnGeometry
  {
    /// <summary>
    /// -1 and the Unset values mark fields not yet filled by an intersection, so callers can test
    /// for them instead of zero.
    /// </summary>
    public int ObjInd;
    public Point3d ClosestPoint;
    public ComponentIndex Ci; // needed for grip movement
    public double S, T;
    public double U, V;
    public Vector3d Normal;

    public PointOnGeometry()
    {
      ObjInd = -1;
      ClosestPoint = Point3d.Unset;
      Ci = new ComponentIndex();
      S = T = U = V = RhinoMath.UnsetValue;
      Normal = Vector3d.Unset;
    }
  }
#endregion

#region Polyline measurement, for the grip tool
  // POD class btw
  public class DistAnglePair
  {
    public double Dist;
    public double Angle;
  }
#endregion
}
