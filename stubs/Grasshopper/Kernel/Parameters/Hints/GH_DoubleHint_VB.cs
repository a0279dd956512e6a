// Stand-in for the node-editor host's GH_DoubleHint_VB: a VB Double input.
namespace Grasshopper.Kernel.Parameters.Hints
{
  public class GH_DoubleHint_VB : GH_ValueHint<double>
  {
    public override string TypeName => "Double";
  }
}
