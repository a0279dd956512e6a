// Stand-in for the CAD host's cage (morph control) object.
namespace Rhino.DocObjects
{
  public class MorphControlObject : RhinoObject
  {
    public override ObjectType ObjectType => ObjectType.MorphControl;
  }
}
