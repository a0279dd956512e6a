// Stand-in for the CAD host's viewport description (a copy of a view's camera and frustum).
using Rhino.Display;
namespace Rhino.Geometry
{
  public class ViewportInfo
  {
    public ViewportInfo(RhinoViewport viewport)
    {
      IsPerspectiveProjection = viewport.IsPerspectiveProjection;
      CameraLocation = viewport.CameraLocation;
      CameraTarget = viewport.CameraTarget;
    }
    public bool IsPerspectiveProjection { get; }
    public Point3d CameraLocation { get; }
    public Point3d CameraTarget { get; }
    public double FrustumNear { get; private set; } = 0.1;
    public double FrustumFar { get; private set; } = 1000;
    public double TargetDistance(bool useFrustumCenterFallback) { return CameraLocation.DistanceTo(CameraTarget); }
    /// <summary>
    /// Ignores its last three arguments and always returns true, whereas RhinoCommon checks the
    /// distances and can return false.
    /// </summary>
    public bool SetFrustumNearFar(double nearDistance, double farDistance, double minNearDistance, double minNearOverFar, double targetDistance)
    {
      FrustumNear = nearDistance;
      FrustumFar = farDistance;
      return true;
    }
  }
}
