// Stand-in for the CAD host's Rectangle3d (real arithmetic: a plane and two intervals).
using System;
namespace Rhino.Geometry
{
  [Serializable]
  public partial struct Rectangle3d
  {
    public Rectangle3d(Plane plane, Interval width, Interval height) : this() { Plane = plane; X = width; Y = height; }
    public Rectangle3d(Plane plane, double width, double height) : this(plane, new Interval(0, width), new Interval(0, height)) { }
    public Rectangle3d(Plane plane, Point3d cornerA, Point3d cornerB) : this()
    {
      plane.ClosestParameter(cornerA, out double x0, out double y0);
      plane.ClosestParameter(cornerB, out double x1, out double y1);
      Plane = plane; X = new Interval(x0, x1); Y = new Interval(y0, y1);
    }
    public Plane Plane { get; set; }
    public Interval X { get; set; }
    public Interval Y { get; set; }
    public static Rectangle3d Unset => new Rectangle3d(Plane.Unset, Interval.Unset, Interval.Unset);
    public double Width => Math.Abs(X.Length);
    public double Height => Math.Abs(Y.Length);
    public double Area => Width * Height;
    public double Circumference => 2 * (Width + Height);
    public bool IsValid => Plane.IsValid && X.IsValid && Y.IsValid;
    public Point3d Center => Plane.PointAt(X.Mid, Y.Mid);
    public Point3d Corner(int index) => Plane.PointAt(index == 0 || index == 3 ? X.T0 : X.T1, index < 2 ? Y.T0 : Y.T1);
    public Point3d PointAt(double x, double y) => Plane.PointAt(X.ParameterAt(x), Y.ParameterAt(y));
    public BoundingBox BoundingBox => new BoundingBox(new[] { Corner(0), Corner(1), Corner(2), Corner(3) });
    public bool Transform(Transform xform) { var p = Plane; if (!p.Transform(xform)) return false; Plane = p; return true; }
    public Polyline ToPolyline() => new Polyline(new[] { Corner(0), Corner(1), Corner(2), Corner(3), Corner(0) });
    public NurbsCurve ToNurbsCurve() => ToPolyline().ToNurbsCurve();
  }
}
