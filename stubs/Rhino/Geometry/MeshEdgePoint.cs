// Stand-in for the CAD host's MeshEdgePoint (a point on a mesh edge).
namespace Rhino.Geometry
{
  public class MeshEdgePoint
  {
    public Point3d Point { get; set; }
    public int EdgeIndex { get; set; } = -1;
    public double EdgeParameter { get; set; }
  }
}
