// Stand-in for the node-editor host's GH_ComplexHint: a complex-number input.
namespace Grasshopper.Kernel.Parameters.Hints
{
  public class GH_ComplexHint : GH_ValueHint<System.Numerics.Complex>
  {
    public override string TypeName => "System.Numerics.Complex";
  }
}
