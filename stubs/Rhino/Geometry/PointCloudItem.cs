// Stand-in for the CAD host's point cloud entry.
namespace Rhino.Geometry
{
  public class PointCloudItem
  {
    internal PointCloudItem(Point3d location) { Location = location; }
    public Point3d Location { get; set; }
  }
}
