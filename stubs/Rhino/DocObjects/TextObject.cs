// Stand-in for the CAD host's text object.
using Rhino.Geometry;
namespace Rhino.DocObjects
{
  public class TextObject : AnnotationObjectBase
  {
    public TextEntity TextGeometry => Geometry as TextEntity;
  }
}
