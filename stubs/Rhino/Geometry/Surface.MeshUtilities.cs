// Stand-in for the CAD host's Surface, closest point: kernel work, answered as the host answers a failure.
namespace Rhino.Geometry
{
  public abstract partial class Surface
  {
    public virtual bool ClosestPoint(Point3d testPoint, out double u, out double v) { u = v = RhinoMath.UnsetValue; return false; }
  }
}
