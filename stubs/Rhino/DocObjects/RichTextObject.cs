// Stand-in for the CAD host's rich text object.
using Rhino.Geometry;
namespace Rhino.DocObjects
{
  public class RichTextObject : AnnotationObjectBase
  {
    public RichText RichTextGeometry => Geometry as RichText;
  }
}
