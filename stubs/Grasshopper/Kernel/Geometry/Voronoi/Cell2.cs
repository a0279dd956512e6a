// Stand-in for the node-editor host's Voronoi Cell2: a convex 2D cell around a node, cut down by lines.
using System.Collections.Generic;
using Rhino.Geometry;
namespace Grasshopper.Kernel.Geometry.Voronoi
{
  public class Cell2
  {
    public Node2 M;
    public List<Node2> C = new List<Node2>();
    /// <summary>A square cell of half-size <paramref name="radius"/> centred on <paramref name="center"/>.</summary>
    public Cell2(Node2 center, double radius)
    {
      M = center;
      foreach (var s in new[] { (-1, -1), (1, -1), (1, 1), (-1, 1) })
        C.Add(new Node2(center.x_ + s.Item1 * radius, center.y_ + s.Item2 * radius));
    }
    /// <summary>Keeps the part of the cell on the node's side of the line; false if the node lies on it.</summary>
    public bool Slice(Line2 line)
    {
      double m = line.Side(M);
      if (m == 0.0) return false;
      var kept = new List<Node2>();
      for (int i = 0; i < C.Count; i++)
      {
        Node2 p = C[i], q = C[(i + 1) % C.Count];
        double sp = line.Side(p) * m, sq = line.Side(q) * m;
        if (sp >= 0) kept.Add(p);
        if (sp > 0 && sq < 0 || sp < 0 && sq > 0)
        {
          double t = sp / (sp - sq);
          kept.Add(new Node2(p.x_ + t * (q.x_ - p.x_), p.y_ + t * (q.y_ - p.y_)));
        }
      }
      C = kept;
      return true;
    }
    /// <summary>The closed outline in the world XY plane, or null when the cell is empty.</summary>
    public Polyline ToPolyline()
    {
      if (C.Count == 0) return null;
      var pl = new Polyline(C.Count + 1);
      foreach (var n in C) pl.Add(n.x_, n.y_, 0.0);
      pl.Add(C[0].x_, C[0].y_, 0.0);
      return pl;
    }
  }
}
