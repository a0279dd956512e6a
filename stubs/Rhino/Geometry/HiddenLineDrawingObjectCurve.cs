// Stand-in for the CAD host's full curve of a hidden-line drawing.
namespace Rhino.Geometry
{
  public class HiddenLineDrawingObjectCurve
  {
    public SilhouetteType SilhouetteType { get; internal set; }
    public HiddenLineDrawingObject SourceObject { get; internal set; }
  }
}
