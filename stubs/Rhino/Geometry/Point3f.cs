// Stand-in for the CAD host's Point3f (single-precision point).
using System;
namespace Rhino.Geometry
{
  [Serializable]
  public struct Point3f : IEquatable<Point3f>
  {
    public Point3f(float x, float y, float z) { X = x; Y = y; Z = z; }
    public float X { get; set; }
    public float Y { get; set; }
    public float Z { get; set; }
    public static Point3f Origin => new Point3f(0, 0, 0);
    public static Point3f Unset => new Point3f(RhinoMath.UnsetSingle, RhinoMath.UnsetSingle, RhinoMath.UnsetSingle);
    public bool IsValid => RhinoMath.IsValidSingle(X) && RhinoMath.IsValidSingle(Y) && RhinoMath.IsValidSingle(Z);
    public double DistanceTo(Point3f o) => ((Point3d)this).DistanceTo(o);
    public void Transform(Transform xf) { var p = xf * (Point3d)this; this = new Point3f((float)p.X, (float)p.Y, (float)p.Z); }
    public bool Equals(Point3f o) => X == o.X && Y == o.Y && Z == o.Z;
    public override bool Equals(object o) => o is Point3f p && Equals(p);
    public override int GetHashCode() => X.GetHashCode() ^ (Y.GetHashCode() * 397) ^ (Z.GetHashCode() * 7919);
    public override string ToString() => FormattableString.Invariant($"{X},{Y},{Z}");
    public static bool operator ==(Point3f a, Point3f b) => a.Equals(b);
    public static bool operator !=(Point3f a, Point3f b) => !a.Equals(b);
    public static Vector3f operator -(Point3f a, Point3f b) => new Vector3f(a.X - b.X, a.Y - b.Y, a.Z - b.Z);
    public static Point3f operator +(Point3f a, Vector3f b) => new Point3f(a.X + b.X, a.Y + b.Y, a.Z + b.Z);
    public static explicit operator Point3f(Point3d p) => new Point3f((float)p.X, (float)p.Y, (float)p.Z);
  }
}
