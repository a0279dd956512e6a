// Stand-in for the CAD host's source object of a hidden-line drawing.
namespace Rhino.Geometry
{
  public class HiddenLineDrawingObject
  {
    internal HiddenLineDrawingObject(GeometryBase geometry, object tag, uint extra) { Geometry = geometry; Tag = tag; Extra = extra; }
    public GeometryBase Geometry { get; }
    public object Tag { get; }
    public uint Extra { get; }
  }
}
