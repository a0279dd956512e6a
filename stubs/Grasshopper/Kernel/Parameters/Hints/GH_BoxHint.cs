// Stand-in for the node-editor host's GH_BoxHint: a box input.
namespace Grasshopper.Kernel.Parameters.Hints
{
  public class GH_BoxHint : GH_ValueHint<Rhino.Geometry.Box>
  {
    public override string TypeName => "Box";
  }
}
