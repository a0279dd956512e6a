// Stand-in for the CAD host's point cloud object.
using Rhino.Geometry;
namespace Rhino.DocObjects
{
  public class PointCloudObject : RhinoObject
  {
    public PointCloud PointCloudGeometry => Geometry as PointCloud;
    public override ObjectType ObjectType => ObjectType.PointSet;
  }
}
