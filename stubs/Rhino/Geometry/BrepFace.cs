// Stand-in for the CAD host's BrepFace: one side of a stand-in brep, a quad of its corners. Its domain runs from 0 to
// each edge length and it has no trims; it is evaluated as a planar face (BrepFace.Evaluation.cs).
using System;
namespace Rhino.Geometry
{
  [Serializable]
  public partial class BrepFace : Surface
  {
    readonly Point3d[] m_corners;
    internal BrepFace(Point3d[] corners) { m_corners = corners; }
    internal double Area => Vector3d.CrossProduct(m_corners[1] - m_corners[0], m_corners[3] - m_corners[0]).Length;
    public override Interval Domain(int direction) => new Interval(0, m_corners[0].DistanceTo(m_corners[direction == 0 ? 1 : 3]));
    public PointFaceRelation IsPointOnFace(double u, double v)
    {
      int Side(double s, Interval d) { double tol = 1e-9 * (1 + d.Length); return s < d.Min - tol || s > d.Max + tol ? -1 : Math.Abs(s - d.Min) <= tol || Math.Abs(s - d.Max) <= tol ? 0 : 1; }
      int a = Side(u, Domain(0)), b = Side(v, Domain(1));
      return a < 0 || b < 0 ? PointFaceRelation.Exterior : a == 0 || b == 0 ? PointFaceRelation.Boundary : PointFaceRelation.Interior;
    }
    public override bool IsValid => Area > 0;
    public override GeometryBase Duplicate() => new BrepFace(m_corners);
    public override BoundingBox GetBoundingBox(bool accurate) => new BoundingBox(m_corners);
    public int SurfaceIndex => 0;
  }
}
