// Stand-in for the CAD host's Arc (real arithmetic; parameter = angle in radians).
using System;
using System.Linq;
namespace Rhino.Geometry
{
  [Serializable]
  public struct Arc : IEquatable<Arc>
  {
    public Arc(Plane plane, double radius, double angleRadians) : this(plane, radius, new Interval(0, angleRadians)) { }
    Arc(Plane plane, double radius, Interval angles) : this() { Plane = plane; Radius = radius; AngleDomain = angles; }
    public Arc(Plane plane, Point3d center, double radius, double angleRadians) : this(MoveTo(plane, center), radius, angleRadians) { }
    public Arc(Circle circle, double angleRadians) : this(circle.Plane, circle.Radius, angleRadians) { }
    public Arc(Circle circle, Interval angleIntervalRadians) : this(circle.Plane, circle.Radius, angleIntervalRadians) { }
    public Arc(Point3d startPoint, Point3d pointOnInterior, Point3d endPoint) : this()
    {
      var c = new Circle(startPoint, pointOnInterior, endPoint);
      var pl = new Plane(c.Center, startPoint - c.Center, Vector3d.CrossProduct(c.Normal, startPoint - c.Center));
      Plane = pl; Radius = c.Radius;
      double a = AngleOf(pl, endPoint);
      if (a <= 0) a += 2 * Math.PI;
      AngleDomain = new Interval(0, a);
    }
    public Arc(Point3d ptA, Vector3d tangentA, Point3d ptB) : this()
    {
      var chord = ptB - ptA;
      var n = Vector3d.CrossProduct(tangentA, chord);
      var toCenter = Vector3d.CrossProduct(n, tangentA); toCenter.Unitize();
      double r = (chord * chord) / (2 * (chord * toCenter));
      var center = ptA + toCenter * r;
      r = Math.Abs(r);
      var x = ptA - center;
      var pl = new Plane(center, x, tangentA);
      Plane = pl; Radius = r;
      double a = AngleOf(pl, ptB);
      if (a <= 0) a += 2 * Math.PI;
      AngleDomain = new Interval(0, a);
    }
    static Plane MoveTo(Plane p, Point3d c) { p.Origin = c; return p; }
    static double AngleOf(Plane pl, Point3d p) { pl.ClosestParameter(p, out double s, out double t); return Math.Atan2(t, s); }

    public Plane Plane { get; set; }
    public double Radius { get; set; }
    public Interval AngleDomain { get; set; }
    public static Arc Unset => new Arc(Plane.Unset, RhinoMath.UnsetValue, Interval.Unset);
    public Point3d Center => Plane.Origin;
    public double Diameter => 2 * Radius;
    public double StartAngle => AngleDomain.T0;
    public double EndAngle => AngleDomain.T1;
    public double Angle => AngleDomain.Length;
    public double StartAngleDegrees => RhinoMath.ToDegrees(StartAngle);
    public double EndAngleDegrees => RhinoMath.ToDegrees(EndAngle);
    public double AngleDegrees => RhinoMath.ToDegrees(Angle);
    public double Length => Math.Abs(Angle * Radius);
    public double Circumference => 2 * Math.PI * Math.Abs(Radius);
    public bool IsCircle => Math.Abs(Math.Abs(Angle) - 2 * Math.PI) <= RhinoMath.ZeroTolerance;
    public bool IsValid => Plane.IsValid && RhinoMath.IsValidDouble(Radius) && Radius > RhinoMath.ZeroTolerance
      && AngleDomain.IsIncreasing && Angle <= 2 * Math.PI + RhinoMath.ZeroTolerance;
    public Point3d StartPoint => PointAt(StartAngle);
    public Point3d MidPoint => PointAt(AngleDomain.Mid);
    public Point3d EndPoint => PointAt(EndAngle);
    public Point3d PointAt(double t) => Plane.Origin + Plane.XAxis * (Radius * Math.Cos(t)) + Plane.YAxis * (Radius * Math.Sin(t));
    public Vector3d TangentAt(double t) { var v = Plane.YAxis * Math.Cos(t) - Plane.XAxis * Math.Sin(t); v.Unitize(); return v; }
    public double ClosestParameter(Point3d testPoint)
    {
      double a = AngleOf(Plane, testPoint);
      while (a < StartAngle) a += 2 * Math.PI;
      while (a - 2 * Math.PI >= StartAngle) a -= 2 * Math.PI;
      if (a <= EndAngle) return a;
      return PointAt(StartAngle).DistanceTo(testPoint) <= PointAt(EndAngle).DistanceTo(testPoint) ? StartAngle : EndAngle;
    }
    public Point3d ClosestPoint(Point3d testPoint) => PointAt(ClosestParameter(testPoint));
    /// <summary>
    /// The box comes from 129 evenly spaced samples, so it can fall slightly short of the arc's
    /// true extent; the host computes the exact extremes.
    /// </summary>
    public BoundingBox BoundingBox
    {
      get { var a = this; return new BoundingBox(Enumerable.Range(0, 129).Select(i => a.PointAt(a.AngleDomain.ParameterAt(i / 128.0)))); }
    }
    public BoundingBox GetBoundingBox() => BoundingBox;
    public void Reverse()
    {
      var p = Plane; p.YAxis = -p.YAxis; p.ZAxis = -p.ZAxis;
      Plane = p; AngleDomain = new Interval(-EndAngle, -StartAngle);
    }
    // Similarity transforms only, as for the host; the radius scales with the plane's X axis.
    public bool Transform(Transform xform)
    {
      var o = xform * Plane.Origin;
      var x = xform * (Plane.Origin + Plane.XAxis) - o;
      var y = xform * (Plane.Origin + Plane.YAxis) - o;
      if (Math.Abs(x.Length - y.Length) > 1e-9 * Math.Max(1, x.Length) || Math.Abs(x * y) > 1e-9 * Math.Max(1, x.Length * y.Length)) return false;
      Radius *= x.Length;
      Plane = new Plane(o, x, y);
      return true;
    }
    public NurbsCurve ToNurbsCurve() => new ArcCurve(this).ToNurbsCurve();
    public bool Equals(Arc o) => Plane == o.Plane && Radius == o.Radius && AngleDomain == o.AngleDomain;
    public override bool Equals(object o) => o is Arc a && Equals(a);
    public override int GetHashCode() => Plane.GetHashCode() ^ Radius.GetHashCode();
    public static bool operator ==(Arc a, Arc b) => a.Equals(b);
    public static bool operator !=(Arc a, Arc b) => !a.Equals(b);
  }
}
