// Stand-in for the CAD host's Vector3d (real arithmetic).
using System;
namespace Rhino.Geometry
{
  [Serializable]
  public struct Vector3d : IEquatable<Vector3d>, IComparable<Vector3d>
  {
    public Vector3d(double x, double y, double z) { X = x; Y = y; Z = z; }
    public Vector3d(Point3d p) : this(p.X, p.Y, p.Z) { }
    public Vector3d(Vector3f v) : this(v.X, v.Y, v.Z) { }
    public Vector3d(Vector3d v) : this(v.X, v.Y, v.Z) { }
    public double X { get; set; }
    public double Y { get; set; }
    public double Z { get; set; }
    public static Vector3d Zero => new Vector3d(0, 0, 0);
    public static Vector3d XAxis => new Vector3d(1, 0, 0);
    public static Vector3d YAxis => new Vector3d(0, 1, 0);
    public static Vector3d ZAxis => new Vector3d(0, 0, 1);
    public static Vector3d Unset => new Vector3d(RhinoMath.UnsetValue, RhinoMath.UnsetValue, RhinoMath.UnsetValue);
    public double this[int i]
    {
      get => i == 0 ? X : i == 1 ? Y : i == 2 ? Z : throw new IndexOutOfRangeException();
      set { if (i == 0) X = value; else if (i == 1) Y = value; else if (i == 2) Z = value; else throw new IndexOutOfRangeException(); }
    }
    public bool IsValid => RhinoMath.IsValidDouble(X) && RhinoMath.IsValidDouble(Y) && RhinoMath.IsValidDouble(Z);
    public bool IsZero => X == 0 && Y == 0 && Z == 0;
    public bool IsTiny() => IsTiny(RhinoMath.ZeroTolerance);
    public bool IsTiny(double tol) => Math.Abs(X) <= tol && Math.Abs(Y) <= tol && Math.Abs(Z) <= tol;
    public bool IsUnitVector => Math.Abs(Length - 1) <= RhinoMath.SqrtEpsilon;
    public double Length => Math.Sqrt(SquareLength);
    public double SquareLength => X * X + Y * Y + Z * Z;
    public double MaximumCoordinate => Math.Max(Math.Abs(X), Math.Max(Math.Abs(Y), Math.Abs(Z)));
    public bool Unitize()
    {
      double l = Length;
      if (l <= 0 || !IsValid) return false;
      X /= l; Y /= l; Z /= l; return true;
    }
    public bool Reverse() { X = -X; Y = -Y; Z = -Z; return true; }
    public void Transform(Transform xf)
    {
      double x = xf.M00 * X + xf.M01 * Y + xf.M02 * Z, y = xf.M10 * X + xf.M11 * Y + xf.M12 * Z, z = xf.M20 * X + xf.M21 * Y + xf.M22 * Z;
      X = x; Y = y; Z = z;
    }
    public bool Rotate(double angle, Vector3d axis)
    {
      if (!RhinoMath.IsValidDouble(angle) || !axis.IsValid) return false;
      Transform(Geometry.Transform.Rotation(angle, axis, Point3d.Origin)); return true;
    }
    // Axis-swapping perpendicular of the CAD kernel: the world Z axis gives the world X axis.
    public bool PerpendicularTo(Vector3d v)
    {
      double ax = Math.Abs(v.X), ay = Math.Abs(v.Y), az = Math.Abs(v.Z);
      if (ay > ax) this = az > ay ? new Vector3d(0, v.Z, -v.Y) : az >= ax ? new Vector3d(0, -v.Z, v.Y) : new Vector3d(v.Y, -v.X, 0);
      else this = az > ax ? new Vector3d(v.Z, 0, -v.X) : az > ay ? new Vector3d(-v.Z, 0, v.X) : new Vector3d(-v.Y, v.X, 0);
      return !IsZero;
    }
    public int IsParallelTo(Vector3d other) => IsParallelTo(other, RhinoMath.DefaultAngleTolerance);
    public int IsParallelTo(Vector3d other, double angleTolerance)
    {
      double l = Length * other.Length;
      if (l <= 0) return 0;
      double c = (this * other) / l, ct = Math.Cos(angleTolerance);
      return c >= ct ? 1 : c <= -ct ? -1 : 0;
    }
    public int IsParallelTo(Vector3d other, double angleTolerance, bool unused) => IsParallelTo(other, angleTolerance);
    public bool IsPerpendicularTo(Vector3d other) => IsPerpendicularTo(other, RhinoMath.DefaultAngleTolerance);
    public bool IsPerpendicularTo(Vector3d other, double angleTolerance)
    {
      double l = Length * other.Length;
      return l > 0 && Math.Abs((this * other) / l) <= Math.Sin(angleTolerance);
    }
    public static Vector3d CrossProduct(Vector3d a, Vector3d b) => new Vector3d(a.Y * b.Z - a.Z * b.Y, a.Z * b.X - a.X * b.Z, a.X * b.Y - a.Y * b.X);
    public static double Multiply(Vector3d a, Vector3d b) => a * b;
    public static double VectorAngle(Vector3d a, Vector3d b)
    {
      if (!a.Unitize() || !b.Unitize()) return RhinoMath.UnsetValue;
      double d = a * b;
      return d >= 1 ? 0 : d <= -1 ? Math.PI : Math.Acos(d);
    }
    public static double VectorAngle(Vector3d a, Vector3d b, Plane plane)
    {
      a = a - plane.ZAxis * (a * plane.ZAxis);
      b = b - plane.ZAxis * (b * plane.ZAxis);
      double angle = VectorAngle(a, b);
      if (!RhinoMath.IsValidDouble(angle)) return angle;
      if (CrossProduct(a, b) * plane.ZAxis < 0) angle = 2 * Math.PI - angle;
      return angle;
    }
    public static double VectorAngle(Vector3d a, Vector3d b, Vector3d normal) => VectorAngle(a, b, new Plane(Point3d.Origin, normal));
    public bool EpsilonEquals(Vector3d o, double e) => Math.Abs(X - o.X) <= e && Math.Abs(Y - o.Y) <= e && Math.Abs(Z - o.Z) <= e;
    public int CompareTo(Vector3d o) => X != o.X ? X.CompareTo(o.X) : Y != o.Y ? Y.CompareTo(o.Y) : Z.CompareTo(o.Z);
    public bool Equals(Vector3d o) => X == o.X && Y == o.Y && Z == o.Z;
    public override bool Equals(object o) => o is Vector3d v && Equals(v);
    public override int GetHashCode() => X.GetHashCode() ^ (Y.GetHashCode() * 397) ^ (Z.GetHashCode() * 7919);
    public override string ToString() => FormattableString.Invariant($"{X},{Y},{Z}");
    public static Vector3d operator +(Vector3d a, Vector3d b) => new Vector3d(a.X + b.X, a.Y + b.Y, a.Z + b.Z);
    public static Vector3d operator -(Vector3d a, Vector3d b) => new Vector3d(a.X - b.X, a.Y - b.Y, a.Z - b.Z);
    public static Vector3d operator -(Vector3d a) => new Vector3d(-a.X, -a.Y, -a.Z);
    public static double operator *(Vector3d a, Vector3d b) => a.X * b.X + a.Y * b.Y + a.Z * b.Z;
    public static Vector3d operator *(Vector3d a, double t) => new Vector3d(a.X * t, a.Y * t, a.Z * t);
    public static Vector3d operator *(double t, Vector3d a) => a * t;
    public static Vector3d operator /(Vector3d a, double t) => new Vector3d(a.X / t, a.Y / t, a.Z / t);
    public static bool operator ==(Vector3d a, Vector3d b) => a.Equals(b);
    public static bool operator !=(Vector3d a, Vector3d b) => !a.Equals(b);
    public static implicit operator Vector3d(Vector3f v) => new Vector3d(v);
  }
}
