// Stand-in for the CAD host's display pipeline, the drawing calls of the commands plug-in: nothing is drawn here; the
// host raises DrawForeground for the views it draws (none in this host).
using System;
using System.Collections.Generic;
using System.Drawing;
using Rhino.Geometry;
namespace Rhino.Display
{
  public partial class DisplayPipeline
  {
    public static event EventHandler<DrawEventArgs> DrawForeground;
    public DisplayPipelineAttributes DisplayPipelineAttributes { get; } = new DisplayPipelineAttributes();
    public void DrawLine(Point3d from, Point3d to, Color color) { }
    public void DrawCurve(Curve curve, Color color) { }
    public void DrawPoint(Point3d point, PointStyle style, int radius, Color color) { }
    public void DrawPoint(Point3d point, PointStyle style, Color strokeColor, Color fillColor, float radius, float strokeWidth, float secondarySize, float rotationRadians, bool diameterIsInPixels, bool autoScaleForDpi) { }
    public void DrawPolygon(IEnumerable<Point3d> points, Color color, bool filled) { }
    public void Draw2dRectangle(Rectangle rectangle, Color strokeColor, int thickness, Color fillColor) { }
    public void Draw2dText(string text, Color color, Point2d screenCoordinate, bool middleJustified, int height) { }
  }
}
