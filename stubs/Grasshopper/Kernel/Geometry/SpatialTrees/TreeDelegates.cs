// Stand-in for the node-editor host's TreeDelegates: coordinate readers for common item types.
using Rhino.Geometry;
namespace Grasshopper.Kernel.Geometry.SpatialTrees
{
  public static class TreeDelegates
  {
    public static void Point3dCoordinates(Point3d point, ref double x, ref double y, ref double z) { x = point.X; y = point.Y; z = point.Z; }
  }
}
