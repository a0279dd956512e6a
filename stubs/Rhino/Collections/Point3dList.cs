// Stand-in for the CAD host's Point3dList.
using System.Collections.Generic;
using Rhino.Geometry;
namespace Rhino.Collections
{
  /// <summary>
  /// Because RhinoList here derives from List&lt;T&gt;, this list is also a List&lt;Point3d&gt;,
  /// which RhinoCommon's Point3dList is not.
  /// </summary>
  public class Point3dList : RhinoList<Point3d>
  {
    public Point3dList() { }
    public Point3dList(int initialCapacity) : base(initialCapacity) { }
    public Point3dList(IEnumerable<Point3d> collection) : base(collection) { }
    public Point3dList(params Point3d[] initialPoints) : base(initialPoints) { }
    public void Add(double x, double y, double z) => Add(new Point3d(x, y, z));
    public BoundingBox BoundingBox => new BoundingBox(this);
    public int ClosestIndex(Point3d testPoint) => ClosestIndexInList(this, testPoint);
    public static int ClosestIndexInList(IList<Point3d> list, Point3d testPoint)
    {
      int best = -1; double d = double.MaxValue;
      for (int i = 0; i < list.Count; i++) { double di = list[i].DistanceToSquared(testPoint); if (di < d) { d = di; best = i; } }
      return best;
    }
    public void Transform(Transform xform) { for (int i = 0; i < Count; i++) this[i] = xform * this[i]; }
  }
}
