// Stand-in for the CAD host's viewport: camera values kept, nothing drawn.
using System;
using Rhino.Geometry;
namespace Rhino.Display
{
  public partial class RhinoViewport : IDisposable
  {
    public string Name { get; private set; }
    public DefinedViewportProjection Projection { get; private set; }
    public Point3d CameraLocation { get; private set; }
    public Point3d CameraTarget { get; private set; }
    public bool SetProjection(DefinedViewportProjection projection, string viewName, bool updateConstructionPlane) { Projection = projection; Name = viewName; return true; }
    /// <summary>
    /// updateTargetLocation is ignored here; in the host, true moves the target to keep the view
    /// direction.
    /// </summary>
    public void SetCameraLocation(Point3d cameraLocation, bool updateTargetLocation) { CameraLocation = cameraLocation; }
    public void SetCameraTarget(Point3d targetLocation, bool updateCameraLocation) { CameraTarget = targetLocation; }
    public bool ZoomBoundingBox(BoundingBox box) { return box.IsValid; }
    public bool ZoomExtents() { return false; }
    public bool MouseRotateAroundTarget(System.Drawing.Point mousePreviousPoint, System.Drawing.Point mouseCurrentPoint) { return false; }
    public void Dispose() { }
  }
}
