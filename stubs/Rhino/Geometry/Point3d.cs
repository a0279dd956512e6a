// Stand-in for the CAD host's Point3d (real arithmetic).
using System;
namespace Rhino.Geometry
{
  [Serializable]
  public struct Point3d : IEquatable<Point3d>, IComparable<Point3d>
  {
    public Point3d(double x, double y, double z) { X = x; Y = y; Z = z; }
    public Point3d(Vector3d v) : this(v.X, v.Y, v.Z) { }
    public Point3d(Point3f p) : this(p.X, p.Y, p.Z) { }
    public Point3d(Point3d p) : this(p.X, p.Y, p.Z) { }
    public double X { get; set; }
    public double Y { get; set; }
    public double Z { get; set; }
    public static Point3d Origin => new Point3d(0, 0, 0);
    public static Point3d Unset => new Point3d(RhinoMath.UnsetValue, RhinoMath.UnsetValue, RhinoMath.UnsetValue);
    public bool IsValid => RhinoMath.IsValidDouble(X) && RhinoMath.IsValidDouble(Y) && RhinoMath.IsValidDouble(Z);
    public double this[int i]
    {
      get => i == 0 ? X : i == 1 ? Y : i == 2 ? Z : throw new IndexOutOfRangeException();
      set { if (i == 0) X = value; else if (i == 1) Y = value; else if (i == 2) Z = value; else throw new IndexOutOfRangeException(); }
    }
    public double DistanceTo(Point3d o) => Math.Sqrt(DistanceToSquared(o));
    public double DistanceToSquared(Point3d o) => (X - o.X) * (X - o.X) + (Y - o.Y) * (Y - o.Y) + (Z - o.Z) * (Z - o.Z);
    public void Transform(Transform xf) { this = xf * this; }
    public bool EpsilonEquals(Point3d o, double e) => Math.Abs(X - o.X) <= e && Math.Abs(Y - o.Y) <= e && Math.Abs(Z - o.Z) <= e;
    public int CompareTo(Point3d o) => X != o.X ? X.CompareTo(o.X) : Y != o.Y ? Y.CompareTo(o.Y) : Z.CompareTo(o.Z);
    public bool Equals(Point3d o) => X == o.X && Y == o.Y && Z == o.Z;
    public override bool Equals(object o) => o is Point3d p && Equals(p);
    public override int GetHashCode() => X.GetHashCode() ^ (Y.GetHashCode() * 397) ^ (Z.GetHashCode() * 7919);
    public override string ToString() => FormattableString.Invariant($"{X},{Y},{Z}");
    public static Point3d Add(Point3d a, Vector3d b) => a + b;
    public static Vector3d Subtract(Point3d a, Point3d b) => a - b;
    public static Point3d operator +(Point3d a, Point3d b) => new Point3d(a.X + b.X, a.Y + b.Y, a.Z + b.Z);
    public static Point3d operator +(Point3d a, Vector3d b) => new Point3d(a.X + b.X, a.Y + b.Y, a.Z + b.Z);
    public static Point3d operator +(Vector3d b, Point3d a) => a + b;
    public static Point3d operator -(Point3d a, Vector3d b) => new Point3d(a.X - b.X, a.Y - b.Y, a.Z - b.Z);
    public static Vector3d operator -(Point3d a, Point3d b) => new Vector3d(a.X - b.X, a.Y - b.Y, a.Z - b.Z);
    public static Point3d operator -(Point3d a) => new Point3d(-a.X, -a.Y, -a.Z);
    public static Point3d operator *(Point3d a, double t) => new Point3d(a.X * t, a.Y * t, a.Z * t);
    public static Point3d operator *(double t, Point3d a) => a * t;
    public static Point3d operator /(Point3d a, double t) => new Point3d(a.X / t, a.Y / t, a.Z / t);
    public static bool operator ==(Point3d a, Point3d b) => a.Equals(b);
    public static bool operator !=(Point3d a, Point3d b) => !a.Equals(b);
    public static bool operator <(Point3d a, Point3d b) => a.CompareTo(b) < 0;
    public static bool operator >(Point3d a, Point3d b) => a.CompareTo(b) > 0;
    public static implicit operator Point3d(Point3f p) => new Point3d(p);
    public static explicit operator Point3d(Vector3d v) => new Point3d(v);
    public static explicit operator Vector3d(Point3d p) => new Vector3d(p.X, p.Y, p.Z);
  }
}
