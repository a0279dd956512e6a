// Stand-in for the CAD host's point geometry (a single location).
using System;
namespace Rhino.Geometry
{
  [Serializable]
  public partial class Point : GeometryBase
  {
    public Point(Point3d location) { Location = location; }
    public Point3d Location { get; set; }
    public override GeometryBase Duplicate() => new Point(Location);
    public override BoundingBox GetBoundingBox(bool accurate) => new BoundingBox(Location, Location);
    public override bool Transform(Transform xform) { Location = xform * Location; return true; }
  }
}
