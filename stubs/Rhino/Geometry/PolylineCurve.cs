// Stand-in for the CAD host's PolylineCurve (real evaluation; parameter = segment index + fraction).
using System;
using System.Collections.Generic;
using System.Linq;
namespace Rhino.Geometry
{
  [Serializable]
  public class PolylineCurve : Curve
  {
    readonly List<Point3d> m_pts;
    public PolylineCurve() : this(new Point3d[0]) { }
    public PolylineCurve(IEnumerable<Point3d> points) { m_pts = new List<Point3d>(points); ResetDomain(); }
    public int PointCount => m_pts.Count;
    public Point3d Point(int index) => m_pts[index];
    public void SetPoint(int index, Point3d point) { m_pts[index] = point; }
    public Polyline ToPolyline() => new Polyline(m_pts);
    protected override Interval NativeDomain => new Interval(0, Math.Max(1, m_pts.Count - 1));
    int Segment(double s, bool below)
    {
      int i = below ? (int)Math.Ceiling(s) - 1 : (int)Math.Floor(s);
      return Math.Max(0, Math.Min(m_pts.Count - 2, i));
    }
    protected override Point3d NativePoint(double s)
    {
      if (m_pts.Count == 1) return m_pts[0];
      int i = Segment(s, false);
      return m_pts[i] + (m_pts[i + 1] - m_pts[i]) * (s - i);
    }
    protected override Vector3d NativeDerivative(double s, bool below)
    {
      if (m_pts.Count < 2) return Vector3d.Zero;
      int i = Segment(s, below);
      return m_pts[i + 1] - m_pts[i];
    }
    protected override double[] NativeBreaks => Enumerable.Range(1, Math.Max(0, m_pts.Count - 2)).Select(i => (double)i).ToArray();
    protected override IEnumerable<Point3d> ShapePoints => m_pts;
    protected override double SpanLength(double a, double b) => PointAt(a).DistanceTo(PointAt(b));
    public override bool IsClosed => m_pts.Count >= 4 && m_pts[0].DistanceTo(m_pts[m_pts.Count - 1]) <= RhinoMath.ZeroTolerance;
    public override bool IsValid => m_pts.Count >= 2 && m_pts.All(p => p.IsValid);
    public override GeometryBase Duplicate() => CopyDomain(new PolylineCurve(m_pts));
    public override bool Transform(Transform xform) { for (int i = 0; i < m_pts.Count; i++) m_pts[i] = xform * m_pts[i]; return true; }
    public override bool Reverse() { m_pts.Reverse(); Domain = new Interval(-Domain.T1, -Domain.T0); return true; }
    public override NurbsCurve ToNurbsCurve() => CopyDomain(NurbsCurve.Create(false, 1, m_pts));
  }
}
