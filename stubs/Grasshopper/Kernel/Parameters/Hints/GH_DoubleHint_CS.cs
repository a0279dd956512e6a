// Stand-in for the node-editor host's GH_DoubleHint_CS: a C# double input.
namespace Grasshopper.Kernel.Parameters.Hints
{
  public class GH_DoubleHint_CS : GH_ValueHint<double>
  {
    public override string TypeName => "double";
  }
}
