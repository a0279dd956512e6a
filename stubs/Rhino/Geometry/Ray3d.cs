// Stand-in for the CAD host's Ray3d.
using System;
namespace Rhino.Geometry
{
  [Serializable]
  public struct Ray3d
  {
    public Ray3d(Point3d position, Vector3d direction) { Position = position; Direction = direction; }
    public Point3d Position { get; }
    public Vector3d Direction { get; }
    public Point3d PointAt(double t) => Position + Direction * t;
  }
}
