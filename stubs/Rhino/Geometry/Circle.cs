// Stand-in for the CAD host's Circle (real arithmetic).
using System;
namespace Rhino.Geometry
{
  [Serializable]
  public struct Circle
  {
    public Circle(double radius) : this(Plane.WorldXY, radius) { }
    public Circle(Plane plane, double radius) : this() { Plane = plane; Radius = radius; }
    public Circle(Point3d center, double radius) : this(new Plane(center, Vector3d.ZAxis), radius) { }
    public Circle(Plane plane, Point3d center, double radius) : this(plane, radius) { var p = plane; p.Origin = center; Plane = p; }
    public Circle(Point3d point1, Point3d point2, Point3d point3) : this()
    {
      // Circumcentre of the triangle in its own plane.
      Vector3d a = point1 - point3, b = point2 - point3, axb = Vector3d.CrossProduct(a, b);
      double d = 2 * axb.SquareLength;
      var c = point3 + Vector3d.CrossProduct(b * (a * a) - a * (b * b), axb) / d;
      Plane = new Plane(c, point1 - c, point2 - c);
      Radius = c.DistanceTo(point1);
    }
    public Plane Plane { get; set; }
    public double Radius { get; set; }
    public static Circle Unset => new Circle(Plane.Unset, RhinoMath.UnsetValue);
    public Point3d Center { get => Plane.Origin; set { var p = Plane; p.Origin = value; Plane = p; } }
    public Vector3d Normal => Plane.ZAxis;
    public double Diameter => 2 * Radius;
    public double Circumference => 2 * Math.PI * Math.Abs(Radius);
    public bool IsValid => Plane.IsValid && RhinoMath.IsValidDouble(Radius) && Radius > 0;
    public Point3d PointAt(double t) => new Arc(this, 2 * Math.PI).PointAt(t);
    public Vector3d TangentAt(double t) => new Arc(this, 2 * Math.PI).TangentAt(t);
    public bool ClosestParameter(Point3d testPoint, out double t) { t = new Arc(this, 2 * Math.PI).ClosestParameter(testPoint); return IsValid; }
    public Point3d ClosestPoint(Point3d testPoint) => new Arc(this, 2 * Math.PI).ClosestPoint(testPoint);
    public BoundingBox BoundingBox => new Arc(this, 2 * Math.PI).BoundingBox;
    public bool Transform(Transform xform) { var a = new Arc(this, 2 * Math.PI); if (!a.Transform(xform)) return false; Plane = a.Plane; Radius = a.Radius; return true; }
    /// <summary>
    /// Gives null in this stub, whereas RhinoCommon returns a rational NURBS curve for the circle.
    /// </summary>
    public NurbsCurve ToNurbsCurve() => null;
  }
}
