// Stand-in for the CAD host's brep vertex (topology is kernel data; stand-in breps hold none).
namespace Rhino.Geometry
{
  public class BrepVertex : Point
  {
    internal BrepVertex(Point3d location) : base(location) { }
    public int[] EdgeIndices() => new int[0];
  }
}
