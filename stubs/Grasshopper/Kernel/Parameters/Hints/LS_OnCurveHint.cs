// Stand-in for the node-editor host's legacy-SDK hint for OnCurve (see LS_OnHint).
namespace Grasshopper.Kernel.Parameters.Hints
{
  public class LS_OnCurveHint : LS_OnHint
  {
    public override string TypeName => "OnCurve";
  }
}
