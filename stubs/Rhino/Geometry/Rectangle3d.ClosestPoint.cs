// Stand-in for the CAD host's Rectangle3d.ClosestPoint: nearest point on the rectangle (or on its edges only).
using System;
namespace Rhino.Geometry
{
  public partial struct Rectangle3d
  {
    public Point3d ClosestPoint(Point3d point, bool includeInterior)
    {
      Plane.ClosestParameter(point, out double s, out double t);
      double x = Math.Max(X.Min, Math.Min(X.Max, s)), y = Math.Max(Y.Min, Math.Min(Y.Max, t));
      if (!includeInterior && x > X.Min && x < X.Max && y > Y.Min && y < Y.Max)
      {
        double m = Math.Min(Math.Min(x - X.Min, X.Max - x), Math.Min(y - Y.Min, Y.Max - y));
        if (m == x - X.Min) x = X.Min; else if (m == X.Max - x) x = X.Max; else if (m == y - Y.Min) y = Y.Min; else y = Y.Max;
      }
      return Plane.PointAt(x, y);
    }
  }
}
