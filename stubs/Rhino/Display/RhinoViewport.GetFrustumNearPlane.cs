// Stand-in for the CAD host's RhinoViewport near frustum plane: a plane facing the camera at its location.
using Rhino.Geometry;
namespace Rhino.Display
{
  public partial class RhinoViewport
  {
    public bool GetFrustumNearPlane(out Plane plane)
    {
      plane = new Plane(CameraLocation, CameraTarget - CameraLocation);
      return plane.IsValid;
    }
  }
}
