// Stand-in for the node-editor host's legacy-SDK hint for OnArc (see LS_OnHint).
namespace Grasshopper.Kernel.Parameters.Hints
{
  public class LS_OnArcHint : LS_OnHint
  {
    public override string TypeName => "OnArc";
  }
}
