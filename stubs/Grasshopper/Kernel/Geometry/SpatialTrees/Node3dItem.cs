// Stand-in for the node-editor host's spatial tree search result: the item found and its distance.
namespace Grasshopper.Kernel.Geometry.SpatialTrees
{
  public class Node3dItem<T>
  {
    public Node3dItem(T item, double distance) { Item = item; Distance = distance; }
    public T Item { get; }
    public double Distance { get; }
  }
}
