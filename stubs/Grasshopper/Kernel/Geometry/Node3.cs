// Stand-in for the node-editor host's Node3: a tagged point of its proximity tools.
using Rhino.Geometry;
namespace Grasshopper.Kernel.Geometry
{
  public class Node3
  {
    public double x, y, z;
    public int tag;
    public Node3(double x, double y, double z) { this.x = x; this.y = y; this.z = z; }
    public Node3(Point3d point, int tag) : this(point.X, point.Y, point.Z) { this.tag = tag; }
    public double DistanceTo(Node3 other) => new Point3d(x, y, z).DistanceTo(new Point3d(other.x, other.y, other.z));
  }
}
