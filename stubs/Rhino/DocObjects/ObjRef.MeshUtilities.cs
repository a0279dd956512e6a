// Stand-in for the CAD host's object reference, sub-object part: the picked component of the object.
using Rhino.Geometry;
namespace Rhino.DocObjects
{
  public partial class ObjRef
  {
    ComponentIndex _component = ComponentIndex.Unset;
    public ComponentIndex GeometryComponentIndex => _component;
    public void SetSelectionComponent(ComponentIndex componentIndex) { _component = componentIndex; }
  }
}
