// Stand-in for the node-editor host's GH_IntegerHint_VB: a VB Integer input.
namespace Grasshopper.Kernel.Parameters.Hints
{
  public class GH_IntegerHint_VB : GH_ValueHint<int>
  {
    public override string TypeName => "Integer";
  }
}
