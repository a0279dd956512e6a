// Stand-in for the CAD host's Plane (real arithmetic).
using System;
using System.Collections.Generic;
using System.Linq;
namespace Rhino.Geometry
{
  public enum PlaneFitResult { Failure = -1, Success = 0, Inconclusive = 1 }

  [Serializable]
  public struct Plane : IEquatable<Plane>
  {
    public Plane(Point3d origin, Vector3d xDirection, Vector3d yDirection) : this()
    {
      Origin = origin;
      xDirection.Unitize();
      var z = Vector3d.CrossProduct(xDirection, yDirection); z.Unitize();
      XAxis = xDirection; ZAxis = z; YAxis = Vector3d.CrossProduct(z, xDirection);
    }
    public Plane(Point3d origin, Vector3d normal) : this()
    {
      normal.Unitize();
      Origin = origin; ZAxis = normal;
      var x = new Vector3d(); x.PerpendicularTo(normal); x.Unitize();
      XAxis = x; YAxis = Vector3d.CrossProduct(normal, x);
    }
    public Plane(Point3d origin, Point3d xPoint, Point3d yPoint) : this(origin, xPoint - origin, yPoint - origin) { }
    public Plane(Plane other) : this() { this = other; }
    public Plane(double a, double b, double c, double d) : this(Point3d.Origin - new Vector3d(a, b, c) * (d / (a * a + b * b + c * c)), new Vector3d(a, b, c)) { }

    public Point3d Origin { get; set; }
    public Vector3d XAxis { get; set; }
    public Vector3d YAxis { get; set; }
    public Vector3d ZAxis { get; set; }
    public Vector3d Normal => ZAxis;
    public double OriginX { get => Origin.X; set => Origin = new Point3d(value, Origin.Y, Origin.Z); }
    public double OriginY { get => Origin.Y; set => Origin = new Point3d(Origin.X, value, Origin.Z); }
    public double OriginZ { get => Origin.Z; set => Origin = new Point3d(Origin.X, Origin.Y, value); }
    public static Plane WorldXY => new Plane { Origin = Point3d.Origin, XAxis = Vector3d.XAxis, YAxis = Vector3d.YAxis, ZAxis = Vector3d.ZAxis };
    public static Plane WorldYZ => new Plane { Origin = Point3d.Origin, XAxis = Vector3d.YAxis, YAxis = Vector3d.ZAxis, ZAxis = Vector3d.XAxis };
    public static Plane WorldZX => new Plane { Origin = Point3d.Origin, XAxis = Vector3d.ZAxis, YAxis = Vector3d.XAxis, ZAxis = Vector3d.YAxis };
    public static Plane Unset => new Plane { Origin = Point3d.Unset, XAxis = Vector3d.Unset, YAxis = Vector3d.Unset, ZAxis = Vector3d.Unset };
    public bool IsValid
    {
      get
      {
        if (!Origin.IsValid || !XAxis.IsValid || !YAxis.IsValid || !ZAxis.IsValid) return false;
        const double tol = 1e-8;
        return Math.Abs(XAxis.Length - 1) < tol && Math.Abs(YAxis.Length - 1) < tol && Math.Abs(ZAxis.Length - 1) < tol
          && Math.Abs(XAxis * YAxis) < tol && Math.Abs(YAxis * ZAxis) < tol && Math.Abs(ZAxis * XAxis) < tol
          && (Vector3d.CrossProduct(XAxis, YAxis) - ZAxis).Length < 1e-6;
      }
    }
    public Point3d PointAt(double u, double v) => Origin + XAxis * u + YAxis * v;
    public Point3d PointAt(double u, double v, double w) => Origin + XAxis * u + YAxis * v + ZAxis * w;
    public bool ClosestParameter(Point3d p, out double s, out double t)
    {
      var d = p - Origin; s = d * XAxis; t = d * YAxis; return true;
    }
    public Point3d ClosestPoint(Point3d p) { ClosestParameter(p, out double s, out double t); return PointAt(s, t); }
    public double DistanceTo(Point3d p) => (p - Origin) * ZAxis;
    public double ValueAt(Point3d p) => DistanceTo(p);
    public bool RemapToPlaneSpace(Point3d p, out Point3d planePoint)
    {
      var d = p - Origin; planePoint = new Point3d(d * XAxis, d * YAxis, d * ZAxis); return true;
    }
    public double[] GetPlaneEquation() => new[] { ZAxis.X, ZAxis.Y, ZAxis.Z, -(ZAxis * new Vector3d(Origin)) };
    public void Flip() { var x = XAxis; XAxis = YAxis; YAxis = x; ZAxis = -ZAxis; }
    public bool Rotate(double angle, Vector3d axis) => Rotate(angle, axis, Origin);
    public bool Rotate(double angle, Vector3d axis, Point3d centerOfRotation) => Transform(Geometry.Transform.Rotation(angle, axis, centerOfRotation));
    public bool Translate(Vector3d delta) { Origin += delta; return true; }
    public bool Transform(Transform xf)
    {
      var o = xf * Origin;
      var x = xf * (Origin + XAxis) - o;
      var y = xf * (Origin + YAxis) - o;
      if (x.IsTiny() || y.IsTiny()) return false;
      this = new Plane(o, x, y);
      return true;
    }
    public static PlaneFitResult FitPlaneToPoints(IEnumerable<Point3d> points, out Plane plane) => FitPlaneToPoints(points, out plane, out _);
    public static PlaneFitResult FitPlaneToPoints(IEnumerable<Point3d> points, out Plane plane, out double maximumDeviation)
    {
      plane = Unset; maximumDeviation = 0;
      var pts = points?.ToList();
      if (pts == null || pts.Count < 2) return PlaneFitResult.Failure;
      var c = new Point3d(pts.Average(p => p.X), pts.Average(p => p.Y), pts.Average(p => p.Z));
      var m = new double[3, 3];
      foreach (var p in pts)
      {
        var d = p - c;
        for (int i = 0; i < 3; i++) for (int j = 0; j < 3; j++) m[i, j] += d[i] * d[j];
      }
      var vec = Eigen(m, out var val);
      int lo = 0, hi = 0;
      for (int i = 1; i < 3; i++) { if (val[i] < val[lo]) lo = i; if (val[i] > val[hi]) hi = i; }
      if (val[hi] <= 0) return PlaneFitResult.Failure;
      var n = new Vector3d(vec[0, lo], vec[1, lo], vec[2, lo]);
      var x = new Vector3d(vec[0, hi], vec[1, hi], vec[2, hi]);
      plane = new Plane(c, x, Vector3d.CrossProduct(n, x));
      foreach (var p in pts) maximumDeviation = Math.Max(maximumDeviation, Math.Abs(plane.DistanceTo(p)));
      int mid = 3 - lo - hi;
      return val[mid] <= val[hi] * 1e-12 ? PlaneFitResult.Inconclusive : PlaneFitResult.Success;
    }
    // Jacobi eigen decomposition of a symmetric 3x3 matrix; columns of the result are eigenvectors.
    static double[,] Eigen(double[,] a, out double[] values)
    {
      var v = new double[3, 3] { { 1, 0, 0 }, { 0, 1, 0 }, { 0, 0, 1 } };
      for (int sweep = 0; sweep < 50; sweep++)
        for (int p = 0; p < 2; p++)
          for (int q = p + 1; q < 3; q++)
          {
            if (Math.Abs(a[p, q]) < 1e-300) continue;
            double th = 0.5 * Math.Atan2(2 * a[p, q], a[q, q] - a[p, p]), c = Math.Cos(th), s = Math.Sin(th);
            for (int k = 0; k < 3; k++)
            {
              double akp = a[k, p], akq = a[k, q];
              a[k, p] = c * akp - s * akq; a[k, q] = s * akp + c * akq;
            }
            for (int k = 0; k < 3; k++)
            {
              double apk = a[p, k], aqk = a[q, k];
              a[p, k] = c * apk - s * aqk; a[q, k] = s * apk + c * aqk;
            }
            for (int k = 0; k < 3; k++)
            {
              double vkp = v[k, p], vkq = v[k, q];
              v[k, p] = c * vkp - s * vkq; v[k, q] = s * vkp + c * vkq;
            }
          }
      values = new[] { a[0, 0], a[1, 1], a[2, 2] };
      return v;
    }
    public bool EpsilonEquals(Plane o, double e) => Origin.EpsilonEquals(o.Origin, e) && XAxis.EpsilonEquals(o.XAxis, e) && YAxis.EpsilonEquals(o.YAxis, e) && ZAxis.EpsilonEquals(o.ZAxis, e);
    public bool Equals(Plane o) => Origin == o.Origin && XAxis == o.XAxis && YAxis == o.YAxis && ZAxis == o.ZAxis;
    public override bool Equals(object o) => o is Plane p && Equals(p);
    public override int GetHashCode() => Origin.GetHashCode() ^ (ZAxis.GetHashCode() * 397);
    public override string ToString() => $"O({Origin}) Z({ZAxis})";
    public static bool operator ==(Plane a, Plane b) => a.Equals(b);
    public static bool operator !=(Plane a, Plane b) => !a.Equals(b);
  }
}
