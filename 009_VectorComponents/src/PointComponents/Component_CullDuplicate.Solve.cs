using System.Collections.Generic;
using System.Linq;

using Grasshopper.Kernel;
using Grasshopper.Kernel.Geometry.SpatialTrees;
using Rhino.Geometry;

namespace VectorComponents.PointComponents
{
  public partial class Component_CullDuplicate
  {
    protected override void SolveInstance(IGH_DataAccess DA)
    {
      var points = new List<Point3d>();
      if (!DA.GetDataList(0, points)) return;
      double tolerance = 0.0;
      if (!DA.GetData(1, ref tolerance)) return;

      // Points are taken in input order; each one joins the nearest kept point within tolerance or is kept itself.
      var kept = new List<PointIndex>();
      // The tree spans the bounding box of every input point, so every later query and insert
      // falls inside it.
      var tree = new Node3d<PointIndex>(PointIndexCoordinates, new BoundingBox(points), 100);
      for (int i = 0; i < points.Count; i++)
      {
        // The tree starts empty, so the first point finds nothing and is always kept.
        var nearest = tree.NearestItem(points[i]);
        // The test is <=, so a tolerance of 0 still merges points that coincide exactly.
        if (nearest != null && nearest.Item.Point.DistanceTo(points[i]) <= tolerance)
        {
          var pi = nearest.Item;
          // This is a running mean weighted by how many points the kept one stands for. A kept
          // point (1,0,0) with weight 2 that meets (4,0,0) moves to (1*2+4)/3 = (2,0,0), with
          // weight 3.
          if (m_mode == CullMode.Average) pi.Point = (pi.Point * pi.Weight + points[i]) / (pi.Weight + 1);
          pi.Weight++;
          continue;
        }
        var item = new PointIndex { Point = points[i], Index = i, Weight = 1 };
        kept.Add(item);
        tree.Add(item);
      }
      // CullAll also removes the first point of every group that had a duplicate, not only the
      // later ones.
      if (m_mode == CullMode.CullAll) kept.RemoveAll(pi => pi.Weight > 1);

      // The three outputs run in parallel and in first-occurrence order. Index is the input
      // position of the first point in its group.
      DA.SetDataList(0, kept.Select(pi => pi.Point));
      DA.SetDataList(1, kept.Select(pi => pi.Index));
      DA.SetDataList(2, kept.Select(pi => pi.Weight));
    }
  }
}
