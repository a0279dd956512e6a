// Stand-in for the CAD host's Point2d: a point moved back along a vector.
namespace Rhino.Geometry
{
  public partial struct Point2d
  {
    public static Point2d operator -(Point2d a, Vector2d b) => new Point2d(a.X - b.X, a.Y - b.Y);
  }
}
