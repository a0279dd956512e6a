// Stand-in for the CAD host's dynamic-draw event data of point input.
using Rhino.Display;
using Rhino.Geometry;
namespace Rhino.Input.Custom
{
  public class GetPointDrawEventArgs : DrawEventArgs
  {
    internal GetPointDrawEventArgs(Point3d point, DisplayPipeline display) : base(display) { CurrentPoint = point; }
    public Point3d CurrentPoint { get; }
  }
}
