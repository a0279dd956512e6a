// Stand-in for the CAD host's Point2d, the sums and quotients 011 averages texture coordinates with.
namespace Rhino.Geometry
{
  public partial struct Point2d
  {
    public static Point2d operator +(Point2d a, Point2d b) => new Point2d(a.X + b.X, a.Y + b.Y);
    public static Point2d operator /(Point2d a, double t) => new Point2d(a.X / t, a.Y / t);
  }
}
