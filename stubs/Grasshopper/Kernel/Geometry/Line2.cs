// Stand-in for the node-editor host's Line2: a two-dimensional line through two nodes.
namespace Grasshopper.Kernel.Geometry
{
  public class Line2
  {
    public Line2(double ax, double ay, double bx, double by) { A = new Node2(ax, ay); B = new Node2(bx, by); }
    public Node2 A, B;
    /// <summary>Positive left of A→B, negative right of it (twice the triangle area A, B, p).</summary>
    internal double Side(Node2 p) => (B.x_ - A.x_) * (p.y_ - A.y_) - (B.y_ - A.y_) * (p.x_ - A.x_);
  }
}
