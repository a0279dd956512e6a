// Stand-in for the node-editor host's GH_IntegerHint_CS: a C# int input.
namespace Grasshopper.Kernel.Parameters.Hints
{
  public class GH_IntegerHint_CS : GH_ValueHint<int>
  {
    public override string TypeName => "int";
  }
}
