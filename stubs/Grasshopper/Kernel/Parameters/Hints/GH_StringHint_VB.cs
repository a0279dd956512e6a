// Stand-in for the node-editor host's GH_StringHint_VB: a VB String input.
namespace Grasshopper.Kernel.Parameters.Hints
{
  public class GH_StringHint_VB : GH_ValueHint<string>
  {
    public override string TypeName => "String";
  }
}
