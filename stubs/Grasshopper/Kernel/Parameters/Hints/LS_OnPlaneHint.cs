// Stand-in for the node-editor host's legacy-SDK hint for OnPlane (see LS_OnHint).
namespace Grasshopper.Kernel.Parameters.Hints
{
  public class LS_OnPlaneHint : LS_OnHint
  {
    public override string TypeName => "OnPlane";
  }
}
