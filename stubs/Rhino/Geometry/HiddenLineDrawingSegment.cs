// Stand-in for the CAD host's hidden-line drawing segment (a curve piece of a full curve).
namespace Rhino.Geometry
{
  public class HiddenLineDrawingSegment
  {
    internal Curve Curve { get; set; }
    public HiddenLineDrawingObjectCurve FullCurve { get; internal set; }
    public static explicit operator Curve(HiddenLineDrawingSegment segment) { return segment.Curve; }
  }
}
