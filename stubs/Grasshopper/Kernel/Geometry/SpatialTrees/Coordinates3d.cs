// Stand-in for the node-editor host's Coordinates3d<T>: reads the position of a spatial tree item.
namespace Grasshopper.Kernel.Geometry.SpatialTrees
{
  public delegate void Coordinates3d<T>(T item, ref double x, ref double y, ref double z);
}
