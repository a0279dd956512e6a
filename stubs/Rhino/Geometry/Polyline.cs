// Stand-in for the CAD host's Polyline (real arithmetic; parameter = segment index + fraction).
using System;
using System.Collections.Generic;
using System.Linq;
using Rhino.Collections;
namespace Rhino.Geometry
{
  [Serializable]
  public class Polyline : Point3dList
  {
    public Polyline() { }
    public Polyline(int initialCapacity) : base(initialCapacity) { }
    public Polyline(IEnumerable<Point3d> collection) : base(collection) { }
    /// <summary>
    /// Checks only the point count and each point's validity; the host also rejects zero-length
    /// segments.
    /// </summary>
    public bool IsValid => Count >= 2 && this.All(p => p.IsValid);
    public int SegmentCount => Math.Max(0, Count - 1);
    public bool IsClosed => Count >= 4 && this[0].DistanceTo(this[Count - 1]) <= RhinoMath.ZeroTolerance;
    public double Length { get { double l = 0; for (int i = 1; i < Count; i++) l += this[i - 1].DistanceTo(this[i]); return l; } }
    public Line SegmentAt(int index) => new Line(this[index], this[index + 1]);
    public Line[] GetSegments() => Enumerable.Range(0, SegmentCount).Select(SegmentAt).ToArray();
    int Seg(double t) => Math.Max(0, Math.Min(SegmentCount - 1, (int)Math.Floor(t)));
    public Point3d PointAt(double t) { if (Count == 1) return this[0]; int i = Seg(t); return SegmentAt(i).PointAt(t - i); }
    public Vector3d TangentAt(double t) => SegmentAt(Seg(t)).UnitTangent;
    public double ClosestParameter(Point3d testPoint)
    {
      double best = double.MaxValue, tb = 0;
      for (int i = 0; i < SegmentCount; i++)
      {
        var s = SegmentAt(i);
        double t = Math.Max(0, Math.Min(1, s.ClosestParameter(testPoint))), d = s.PointAt(t).DistanceToSquared(testPoint);
        if (d < best) { best = d; tb = i + t; }
      }
      return tb;
    }
    public Point3d ClosestPoint(Point3d testPoint) => PointAt(ClosestParameter(testPoint));
    /// <summary>
    /// A plain mean of the vertices, so a closed polyline counts its start point twice; the host
    /// weights segment midpoints by segment length.
    /// </summary>
    public Point3d CenterPoint() => Count == 0 ? Point3d.Unset : new Point3d(this.Average(p => p.X), this.Average(p => p.Y), this.Average(p => p.Z));
    public int DeleteShortSegments(double tolerance)
    {
      int removed = 0;
      for (int i = Count - 1; i > 0 && Count > 2; i--)
        if (this[i].DistanceTo(this[i - 1]) <= tolerance) { RemoveAt(i == Count - 1 ? i - 1 : i); removed++; }
      return removed;
    }
    public new Polyline Duplicate() => new Polyline(this);
    public PolylineCurve ToPolylineCurve() => new PolylineCurve(this);
    public NurbsCurve ToNurbsCurve() => NurbsCurve.Create(false, 1, this);
  }
}
