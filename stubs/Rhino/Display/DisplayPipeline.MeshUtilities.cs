// Stand-in for the CAD host's display pipeline, the drawing calls of the mesh commands' previews: nothing is drawn here.
using System.Collections.Generic;
using System.Drawing;
using Rhino.Geometry;
namespace Rhino.Display
{
  public partial class DisplayPipeline
  {
    public void DrawPoint(Point3d point, Color color) { }
    public void DrawLine(Line line, Color color) { }
    public void DrawLine(Line line, Color color, int thickness) { }
    public void DrawLines(IEnumerable<Line> lines, Color color) { }
    public void DrawPolyline(IEnumerable<Point3d> polyline, Color color) { }
    public void DrawMeshWires(Mesh mesh, Color color) { }
    public void DrawArrow(Line line, Color color, double screenSize, double relativeSize) { }
    public void DrawArrowHead(Point3d tip, Vector3d direction, Color color, double screenSize, double worldSize) { }
  }
}
