// Stand-in for the CAD host's point input, drag part: a picked point is held to the constraint (line or mesh), then the
// mouse-move and dynamic-draw events fire at it before Get returns, as when the user moves there and clicks.
using Rhino.Display;
using Rhino.Geometry;
namespace Rhino.Input.Custom
{
  public partial class GetPoint
  {
    Line? _constrainLine;
    Mesh _constrainMesh;

    public bool Constrain(Line line) { _constrainLine = line; _constrainMesh = null; return true; }
    public bool Constrain(Mesh mesh, bool allowPickingPointOffObject) { _constrainMesh = mesh; _constrainLine = null; return true; }
    public void ClearConstraints() { _constrainLine = null; _constrainMesh = null; }
    /// <summary>Snap points only help the user aim; typed points need none.</summary>
    public void AddSnapPoints(Point3d[] points) { }
    public void ClearSnapPoints() { }

    protected virtual void OnMouseMove(GetPointMouseEventArgs e) { }
    protected virtual void OnDynamicDraw(GetPointDrawEventArgs e) { }

    /// <summary>Called by Get when a point was read.</summary>
    void PointPicked()
    {
      if (_constrainLine.HasValue) _point = _constrainLine.Value.ClosestPoint(_point, false);
      else if (_constrainMesh != null) _point = _constrainMesh.ClosestPoint(_point);
      OnMouseMove(new GetPointMouseEventArgs(_point));
      OnDynamicDraw(new GetPointDrawEventArgs(_point, new DisplayPipeline()));
    }
  }
}
