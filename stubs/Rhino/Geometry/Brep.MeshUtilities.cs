// Stand-in for the CAD host's Brep, closest point: kernel work, answered as the host answers a failure.
namespace Rhino.Geometry
{
  public partial class Brep
  {
    public Point3d ClosestPoint(Point3d testPoint) => Point3d.Unset;
    public bool ClosestPoint(Point3d testPoint, out Point3d closestPoint, out ComponentIndex ci, out double s, out double t, double maximumDistance, out Vector3d normal)
    {
      closestPoint = Point3d.Unset; ci = ComponentIndex.Unset; s = t = RhinoMath.UnsetValue; normal = Vector3d.Unset;
      return false;
    }
  }
}
