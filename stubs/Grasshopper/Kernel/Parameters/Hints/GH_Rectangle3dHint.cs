// Stand-in for the node-editor host's GH_Rectangle3dHint: a rectangle input.
namespace Grasshopper.Kernel.Parameters.Hints
{
  public class GH_Rectangle3dHint : GH_ValueHint<Rhino.Geometry.Rectangle3d>
  {
    public override string TypeName => "Rectangle3d";
  }
}
