// Stand-in for the CAD host's Point2d.
using System;
namespace Rhino.Geometry
{
  [Serializable]
  public partial struct Point2d : IEquatable<Point2d>
  {
    public Point2d(double x, double y) { X = x; Y = y; }
    public double X { get; set; }
    public double Y { get; set; }
    public static Point2d Origin => new Point2d(0, 0);
    public static Point2d Unset => new Point2d(RhinoMath.UnsetValue, RhinoMath.UnsetValue);
    public bool IsValid => RhinoMath.IsValidDouble(X) && RhinoMath.IsValidDouble(Y);
    public double DistanceTo(Point2d o) => Math.Sqrt((X - o.X) * (X - o.X) + (Y - o.Y) * (Y - o.Y));
    public bool Equals(Point2d o) => X == o.X && Y == o.Y;
    public override bool Equals(object o) => o is Point2d p && Equals(p);
    public override int GetHashCode() => X.GetHashCode() ^ (Y.GetHashCode() * 397);
    public override string ToString() => FormattableString.Invariant($"{X},{Y}");
    public static bool operator ==(Point2d a, Point2d b) => a.Equals(b);
    public static bool operator !=(Point2d a, Point2d b) => !a.Equals(b);
    public static Vector2d operator -(Point2d a, Point2d b) => new Vector2d(a.X - b.X, a.Y - b.Y);
    public static Point2d operator +(Point2d a, Vector2d b) => new Point2d(a.X + b.X, a.Y + b.Y);
    public static implicit operator Point2d(Point2f p) => new Point2d(p.X, p.Y);
  }
}
