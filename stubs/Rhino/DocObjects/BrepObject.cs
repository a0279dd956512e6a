// Stand-in for the CAD host's brep object.
using Rhino.Geometry;
namespace Rhino.DocObjects
{
  public partial class BrepObject : RhinoObject
  {
    public Brep BrepGeometry => Geometry as Brep;
    public override ObjectType ObjectType => ObjectType.Brep;
  }
}
