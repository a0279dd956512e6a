// Stand-in for the CAD host's document object of annotations (text, dimensions, leaders).
namespace Rhino.DocObjects
{
  public class AnnotationObjectBase : RhinoObject
  {
    public override ObjectType ObjectType => ObjectType.Annotation;
  }
}
