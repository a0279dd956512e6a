// Stand-in for the CAD host's mouse-move event data of point input.
using System;
using Rhino.Geometry;
namespace Rhino.Input.Custom
{
  public class GetPointMouseEventArgs : EventArgs
  {
    internal GetPointMouseEventArgs(Point3d point) { Point = point; }
    public Point3d Point { get; }
  }
}
