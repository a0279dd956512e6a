// Stand-in for the node-editor host's Node2: a two-dimensional point of its planar geometry tools.
namespace Grasshopper.Kernel.Geometry
{
  public class Node2
  {
    public Node2() { }
    public Node2(double x, double y) { x_ = x; y_ = y; }
    public double x_, y_;
    public double x { get => x_; set => x_ = value; }
    public double y { get => y_; set => y_ = value; }
  }
}
