// Stand-in for the node-editor host's legacy-SDK hint for OnInterval (see LS_OnHint).
namespace Grasshopper.Kernel.Parameters.Hints
{
  public class LS_OnIntervalHint : LS_OnHint
  {
    public override string TypeName => "OnInterval";
  }
}
