// Stand-in for the node-editor host's GH_MeshHint: a mesh input.
namespace Grasshopper.Kernel.Parameters.Hints
{
  public class GH_MeshHint : GH_ValueHint<Rhino.Geometry.Mesh>
  {
    public override string TypeName => "Mesh";
  }
}
