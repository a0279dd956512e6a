// Stand-in for the node-editor host's legacy-SDK hint for OnXform (see LS_OnHint).
namespace Grasshopper.Kernel.Parameters.Hints
{
  public class LS_OnXFormHint : LS_OnHint
  {
    public override string TypeName => "OnXform";
  }
}
