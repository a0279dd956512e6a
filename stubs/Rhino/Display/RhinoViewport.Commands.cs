// Stand-in for the CAD host's viewport, the members the commands plug-in uses: camera direction, projection kind and
// construction plane kept as data; the frustum is always usable, and the screen transform is the identity (nothing is drawn).
using Rhino.DocObjects;
using Rhino.Geometry;
namespace Rhino.Display
{
  public partial class RhinoViewport
  {
    Plane m_cplane = Plane.WorldXY;
    public RhinoView ParentView { get; internal set; }
    public Vector3d CameraDirection { get { var d = CameraTarget - CameraLocation; d.Unitize(); return d; } }
    public bool IsPerspectiveProjection => Projection == DefinedViewportProjection.Perspective || Projection == DefinedViewportProjection.TwoPointPerspective;
    public bool IsParallelProjection => !IsPerspectiveProjection;
    public bool IsValidCamera => CameraLocation.IsValid && CameraTarget.IsValid && CameraLocation != CameraTarget;
    public bool IsValidFrustum => IsValidCamera;
    public System.Drawing.Size Size { get; set; } = new System.Drawing.Size(800, 600);
    public Plane ConstructionPlane() { return m_cplane; }
    public void SetConstructionPlane(Plane plane) { m_cplane = plane; }
    public bool ChangeToPerspectiveProjection(bool symmetricFrustum, double lensLength) { Projection = DefinedViewportProjection.Perspective; return true; }
    public Transform GetTransform(CoordinateSystem sourceSystem, CoordinateSystem destinationSystem) { return Transform.Identity; }
  }
}
