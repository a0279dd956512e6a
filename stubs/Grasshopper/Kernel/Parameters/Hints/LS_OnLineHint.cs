// Stand-in for the node-editor host's legacy-SDK hint for OnLine (see LS_OnHint).
namespace Grasshopper.Kernel.Parameters.Hints
{
  public class LS_OnLineHint : LS_OnHint
  {
    public override string TypeName => "OnLine";
  }
}
