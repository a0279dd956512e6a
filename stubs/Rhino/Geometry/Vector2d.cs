// Stand-in for the CAD host's Vector2d.
using System;
namespace Rhino.Geometry
{
  [Serializable]
  public struct Vector2d
  {
    public Vector2d(double x, double y) { X = x; Y = y; }
    public double X { get; set; }
    public double Y { get; set; }
    public static Vector2d Zero => new Vector2d(0, 0);
    public double Length => Math.Sqrt(X * X + Y * Y);
    public bool Unitize() { double l = Length; if (l <= 0) return false; X /= l; Y /= l; return true; }
    public override string ToString() => FormattableString.Invariant($"{X},{Y}");
    public static double operator *(Vector2d a, Vector2d b) => a.X * b.X + a.Y * b.Y;
    public static Vector2d operator *(Vector2d a, double t) => new Vector2d(a.X * t, a.Y * t);
    public static Vector2d operator +(Vector2d a, Vector2d b) => new Vector2d(a.X + b.X, a.Y + b.Y);
    public static Vector2d operator -(Vector2d a, Vector2d b) => new Vector2d(a.X - b.X, a.Y - b.Y);
  }
}
