// Stand-in for the CAD host's text annotation.
using System;
namespace Rhino.Geometry
{
  [Serializable]
  public class TextEntity : AnnotationBase
  {
    public override GeometryBase Duplicate() { return CopyTo(new TextEntity()); }
    public override string ToString() { return PlainText; }
  }
}
