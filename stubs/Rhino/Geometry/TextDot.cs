// Stand-in for the CAD host's text dot: a point with a label.
using System;
namespace Rhino.Geometry
{
  [Serializable]
  public class TextDot : GeometryBase
  {
    public TextDot(string text, Point3d location) { Text = text; Point = location; }
    public string Text { get; set; }
    public Point3d Point { get; set; }
    public override GeometryBase Duplicate() { return new TextDot(Text, Point); }
    public override BoundingBox GetBoundingBox(bool accurate) { return new BoundingBox(Point, Point); }
    public override bool Transform(Transform xform) { Point = xform * Point; return true; }
  }
}
