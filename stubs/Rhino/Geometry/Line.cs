// Stand-in for the CAD host's Line (real arithmetic).
using System;
namespace Rhino.Geometry
{
  [Serializable]
  public struct Line : IEquatable<Line>
  {
    public Line(Point3d from, Point3d to) { From = from; To = to; }
    public Line(Point3d start, Vector3d span) : this(start, start + span) { }
    public Line(Point3d start, Vector3d direction, double length) : this(start, start + LengthOf(direction, length)) { }
    public Line(double x0, double y0, double z0, double x1, double y1, double z1) : this(new Point3d(x0, y0, z0), new Point3d(x1, y1, z1)) { }
    static Vector3d LengthOf(Vector3d d, double l) { d.Unitize(); return d * l; }
    public Point3d From { get; set; }
    public Point3d To { get; set; }
    public static Line Unset => new Line(Point3d.Unset, Point3d.Unset);
    public double FromX { get => From.X; set => From = new Point3d(value, From.Y, From.Z); }
    public double ToX { get => To.X; set => To = new Point3d(value, To.Y, To.Z); }
    public bool IsValid => From.IsValid && To.IsValid && From != To;
    public double Length => From.DistanceTo(To);
    public Vector3d Direction => To - From;
    public Vector3d UnitTangent { get { var d = Direction; d.Unitize(); return d; } }
    public BoundingBox BoundingBox => new BoundingBox(new[] { From, To });
    public Point3d PointAt(double t) => From + (To - From) * t;
    public Point3d PointAtLength(double distance) => From + UnitTangent * distance;
    public double ClosestParameter(Point3d p)
    {
      var d = Direction; double l2 = d * d;
      return l2 > 0 ? ((p - From) * d) / l2 : 0;
    }
    public Point3d ClosestPoint(Point3d p, bool limitToFiniteSegment)
    {
      double t = ClosestParameter(p);
      if (limitToFiniteSegment) t = Math.Max(0, Math.Min(1, t));
      return PointAt(t);
    }
    public double DistanceTo(Point3d p, bool limitToFiniteSegment) => p.DistanceTo(ClosestPoint(p, limitToFiniteSegment));
    public double MinimumDistanceTo(Point3d p) => DistanceTo(p, true);
    public void Flip() { var t = From; From = To; To = t; }
    public bool Extend(double distanceFrom, double distanceTo)
    {
      var d = UnitTangent;
      From -= d * distanceFrom; To += d * distanceTo; return true;
    }
    public bool Transform(Transform xf) { From = xf * From; To = xf * To; return true; }
    public bool Equals(Line o) => From == o.From && To == o.To;
    public override bool Equals(object o) => o is Line l && Equals(l);
    public override int GetHashCode() => From.GetHashCode() ^ (To.GetHashCode() * 397);
    public override string ToString() => $"{From},{To}";
    public static bool operator ==(Line a, Line b) => a.Equals(b);
    public static bool operator !=(Line a, Line b) => !a.Equals(b);
  }
}
