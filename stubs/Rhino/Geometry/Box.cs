// Stand-in for the CAD host's Box (real arithmetic: a plane and three intervals).
using System;
namespace Rhino.Geometry
{
  [Serializable]
  public struct Box
  {
    public Box(Plane basePlane, Interval xSize, Interval ySize, Interval zSize) : this() { Plane = basePlane; X = xSize; Y = ySize; Z = zSize; }
    public Box(BoundingBox bbox) : this(Plane.WorldXY, new Interval(bbox.Min.X, bbox.Max.X), new Interval(bbox.Min.Y, bbox.Max.Y), new Interval(bbox.Min.Z, bbox.Max.Z)) { }
    public Plane Plane { get; set; }
    public Interval X { get; set; }
    public Interval Y { get; set; }
    public Interval Z { get; set; }
    public static Box Empty => new Box(Plane.WorldXY, new Interval(0, 0), new Interval(0, 0), new Interval(0, 0));
    public static Box Unset => new Box(Plane.Unset, Interval.Unset, Interval.Unset, Interval.Unset);
    public bool IsValid => Plane.IsValid && X.IsValid && Y.IsValid && Z.IsValid && X.T0 <= X.T1 && Y.T0 <= Y.T1 && Z.T0 <= Z.T1;
    public Point3d Center => Plane.PointAt(X.Mid, Y.Mid, Z.Mid);
    public double Volume => Math.Abs(X.Length * Y.Length * Z.Length);
    public double Area => 2 * Math.Abs(X.Length * Y.Length) + 2 * Math.Abs(Y.Length * Z.Length) + 2 * Math.Abs(Z.Length * X.Length);
    public Point3d PointAt(double x, double y, double z) => Plane.PointAt(X.ParameterAt(x), Y.ParameterAt(y), Z.ParameterAt(z));
    public Point3d[] GetCorners()
    {
      var c = new Point3d[8];
      for (int i = 0; i < 8; i++) c[i] = PointAt((i & 1) ^ ((i >> 1) & 1), (i >> 1) & 1, (i >> 2) & 1);
      return c;
    }
    public BoundingBox BoundingBox => new BoundingBox(GetCorners());
    public Point3d ClosestPoint(Point3d point)
    {
      Plane.RemapToPlaneSpace(point, out Point3d l);
      return Plane.PointAt(Math.Max(X.Min, Math.Min(X.Max, l.X)), Math.Max(Y.Min, Math.Min(Y.Max, l.Y)), Math.Max(Z.Min, Math.Min(Z.Max, l.Z)));
    }
    public bool Contains(Point3d point) { Plane.RemapToPlaneSpace(point, out Point3d l); return X.IncludesParameter(l.X) && Y.IncludesParameter(l.Y) && Z.IncludesParameter(l.Z); }
    public bool Transform(Transform xform) { var p = Plane; if (!p.Transform(xform)) return false; Plane = p; return true; }
  }
}
