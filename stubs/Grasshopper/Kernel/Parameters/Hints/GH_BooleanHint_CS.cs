// Stand-in for the node-editor host's GH_BooleanHint_CS: a C# bool input.
namespace Grasshopper.Kernel.Parameters.Hints
{
  public class GH_BooleanHint_CS : GH_ValueHint<bool>
  {
    public override string TypeName => "bool";
  }
}
