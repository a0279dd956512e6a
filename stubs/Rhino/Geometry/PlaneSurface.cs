// Stand-in for the CAD host's plane surface: a rectangle of a plane, evaluated for real (u, v are plane coordinates).
using System;
namespace Rhino.Geometry
{
  [Serializable]
  public class PlaneSurface : Surface
  {
    Plane m_plane;
    Interval m_u, m_v;
    public PlaneSurface(Plane plane, Interval xExtents, Interval yExtents) { m_plane = plane; m_u = xExtents; m_v = yExtents; }
    public override Interval Domain(int direction) => direction == 0 ? m_u : m_v;
    public override Point3d PointAt(double u, double v) => m_plane.PointAt(u, v);
    public override Vector3d NormalAt(double u, double v) => m_plane.ZAxis;
    public override bool FrameAt(double u, double v, out Plane frame) { frame = m_plane; frame.Origin = PointAt(u, v); return true; }
    /// <summary>The nearest point of the rectangle (the foot on the plane, held inside the extents).</summary>
    public override bool ClosestPoint(Point3d testPoint, out double u, out double v)
    {
      m_plane.ClosestParameter(testPoint, out u, out v);
      u = Math.Max(m_u.Min, Math.Min(m_u.Max, u));
      v = Math.Max(m_v.Min, Math.Min(m_v.Max, v));
      return true;
    }
    public override GeometryBase Duplicate() => new PlaneSurface(m_plane, m_u, m_v);
    public override BoundingBox GetBoundingBox(bool accurate) => new BoundingBox(new[] { PointAt(m_u.Min, m_v.Min), PointAt(m_u.Max, m_v.Min), PointAt(m_u.Max, m_v.Max), PointAt(m_u.Min, m_v.Max) });
    public override bool Transform(Transform xform) { return m_plane.Transform(xform); }
  }
}
