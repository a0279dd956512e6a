// Stand-in for the node-editor host's Node3d<T> spatial tree: items with positions, nearest and range searches
// (brute force gives the same answers as the host's octree).
using System.Collections.Generic;
using System.Linq;
using Rhino.Geometry;
namespace Grasshopper.Kernel.Geometry.SpatialTrees
{
  public class Node3d<T>
  {
    readonly Coordinates3d<T> m_coordinates;
    readonly List<T> m_items = new List<T>();
    public Node3d(Coordinates3d<T> coordinates, BoundingBox bounds, int capacity) { m_coordinates = coordinates; }
    public int Count => m_items.Count;
    public void Add(T item) => m_items.Add(item);
    public void AddRange(IEnumerable<T> items) => m_items.AddRange(items);
    Point3d Position(T item) { double x = 0, y = 0, z = 0; m_coordinates(item, ref x, ref y, ref z); return new Point3d(x, y, z); }
    public Node3dItem<T> NearestItem(Point3d point)
      => m_items.Select(i => new Node3dItem<T>(i, Position(i).DistanceTo(point))).OrderBy(i => i.Distance).FirstOrDefault();
  }
}
