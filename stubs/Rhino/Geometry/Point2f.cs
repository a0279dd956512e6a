// Stand-in for the CAD host's Point2f (texture coordinates).
using System;
namespace Rhino.Geometry
{
  [Serializable]
  public struct Point2f : IEquatable<Point2f>
  {
    public Point2f(float x, float y) { X = x; Y = y; }
    public Point2f(double x, double y) { X = (float)x; Y = (float)y; }
    public float X { get; set; }
    public float Y { get; set; }
    public static Point2f Unset => new Point2f(RhinoMath.UnsetSingle, RhinoMath.UnsetSingle);
    public bool IsValid => RhinoMath.IsValidSingle(X) && RhinoMath.IsValidSingle(Y);
    public bool Equals(Point2f o) => X == o.X && Y == o.Y;
    public override bool Equals(object o) => o is Point2f p && Equals(p);
    public override int GetHashCode() => X.GetHashCode() ^ (Y.GetHashCode() * 397);
    public override string ToString() => FormattableString.Invariant($"{X},{Y}");
    public static bool operator ==(Point2f a, Point2f b) => a.Equals(b);
    public static bool operator !=(Point2f a, Point2f b) => !a.Equals(b);
    public static explicit operator Point2f(Point2d p) => new Point2f(p.X, p.Y);
  }
}
