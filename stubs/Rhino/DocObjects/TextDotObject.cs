// Stand-in for the CAD host's text dot object.
using Rhino.Geometry;
namespace Rhino.DocObjects
{
  public class TextDotObject : RhinoObject
  {
    public TextDot TextDotGeometry => Geometry as TextDot;
    public override ObjectType ObjectType => ObjectType.TextDot;
  }
}
