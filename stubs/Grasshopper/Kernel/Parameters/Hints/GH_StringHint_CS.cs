// Stand-in for the node-editor host's GH_StringHint_CS: a C# string input.
namespace Grasshopper.Kernel.Parameters.Hints
{
  public class GH_StringHint_CS : GH_ValueHint<string>
  {
    public override string TypeName => "string";
  }
}
