// Stand-in for the CAD host's Vector3f (single-precision vector).
using System;
namespace Rhino.Geometry
{
  [Serializable]
  public struct Vector3f : IEquatable<Vector3f>
  {
    public Vector3f(float x, float y, float z) { X = x; Y = y; Z = z; }
    public float X { get; set; }
    public float Y { get; set; }
    public float Z { get; set; }
    public static Vector3f Zero => new Vector3f(0, 0, 0);
    public static Vector3f Unset => new Vector3f(RhinoMath.UnsetSingle, RhinoMath.UnsetSingle, RhinoMath.UnsetSingle);
    public bool IsValid => RhinoMath.IsValidSingle(X) && RhinoMath.IsValidSingle(Y) && RhinoMath.IsValidSingle(Z);
    public double Length => Math.Sqrt(X * X + Y * Y + Z * Z);
    public bool Unitize()
    {
      double l = Length;
      if (l <= 0) return false;
      X = (float)(X / l); Y = (float)(Y / l); Z = (float)(Z / l); return true;
    }
    public void Reverse() { X = -X; Y = -Y; Z = -Z; }
    public void Transform(Transform xf) { var v = (Vector3d)this; v.Transform(xf); this = (Vector3f)v; }
    public static Vector3f CrossProduct(Vector3f a, Vector3f b) => new Vector3f(a.Y * b.Z - a.Z * b.Y, a.Z * b.X - a.X * b.Z, a.X * b.Y - a.Y * b.X);
    public bool Equals(Vector3f o) => X == o.X && Y == o.Y && Z == o.Z;
    public override bool Equals(object o) => o is Vector3f v && Equals(v);
    public override int GetHashCode() => X.GetHashCode() ^ (Y.GetHashCode() * 397) ^ (Z.GetHashCode() * 7919);
    public override string ToString() => FormattableString.Invariant($"{X},{Y},{Z}");
    public static bool operator ==(Vector3f a, Vector3f b) => a.Equals(b);
    public static bool operator !=(Vector3f a, Vector3f b) => !a.Equals(b);
    public static float operator *(Vector3f a, Vector3f b) => a.X * b.X + a.Y * b.Y + a.Z * b.Z;
    public static Vector3f operator *(Vector3f a, float t) => new Vector3f(a.X * t, a.Y * t, a.Z * t);
    public static Vector3f operator *(float t, Vector3f a) => a * t;
    public static Vector3f operator +(Vector3f a, Vector3f b) => new Vector3f(a.X + b.X, a.Y + b.Y, a.Z + b.Z);
    public static Vector3f operator -(Vector3f a, Vector3f b) => new Vector3f(a.X - b.X, a.Y - b.Y, a.Z - b.Z);
    public static Vector3f operator -(Vector3f a) => new Vector3f(-a.X, -a.Y, -a.Z);
    public static explicit operator Vector3f(Vector3d v) => new Vector3f((float)v.X, (float)v.Y, (float)v.Z);
  }
}
