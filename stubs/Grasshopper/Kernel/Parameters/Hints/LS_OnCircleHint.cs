// Stand-in for the node-editor host's legacy-SDK hint for OnCircle (see LS_OnHint).
namespace Grasshopper.Kernel.Parameters.Hints
{
  public class LS_OnCircleHint : LS_OnHint
  {
    public override string TypeName => "OnCircle";
  }
}
