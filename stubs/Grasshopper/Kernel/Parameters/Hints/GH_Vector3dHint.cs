// Stand-in for the node-editor host's GH_Vector3dHint: a vector input.
namespace Grasshopper.Kernel.Parameters.Hints
{
  public class GH_Vector3dHint : GH_ValueHint<Rhino.Geometry.Vector3d>
  {
    public override string TypeName => "Vector3d";
  }
}
