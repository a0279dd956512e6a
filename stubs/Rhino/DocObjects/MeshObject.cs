// Stand-in for the CAD host's mesh object.
using Rhino.Geometry;
namespace Rhino.DocObjects
{
  public partial class MeshObject : RhinoObject
  {
    public Mesh MeshGeometry => Geometry as Mesh;
    public override ObjectType ObjectType => ObjectType.Mesh;
  }
}
