// Stand-in for the CAD host's point cloud: its points kept in a list.
using System;
using System.Collections.Generic;
using System.Linq;
namespace Rhino.Geometry
{
  [Serializable]
  public class PointCloud : GeometryBase
  {
    readonly List<PointCloudItem> m_items;
    public PointCloud(IEnumerable<Point3d> points) { m_items = points.Select(p => new PointCloudItem(p)).ToList(); }
    public int Count => m_items.Count;
    public PointCloudItem this[int index] => m_items[index];
    public Point3d[] GetPoints() { return m_items.Select(i => i.Location).ToArray(); }
    public override GeometryBase Duplicate() { return new PointCloud(GetPoints()); }
    public override BoundingBox GetBoundingBox(bool accurate) { return new BoundingBox(GetPoints()); }
    public override bool Transform(Transform xform) { foreach (var i in m_items) i.Location = xform * i.Location; return true; }
  }
}
