// Stand-in for the node-editor host's GH_BooleanHint_VB: a VB Boolean input.
namespace Grasshopper.Kernel.Parameters.Hints
{
  public class GH_BooleanHint_VB : GH_ValueHint<bool>
  {
    public override string TypeName => "Boolean";
  }
}
