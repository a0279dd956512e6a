// Stand-in for the node-editor host's legacy-SDK hint for On3dVector (see LS_OnHint).
namespace Grasshopper.Kernel.Parameters.Hints
{
  public class LS_On3dVectorHint : LS_OnHint
  {
    public override string TypeName => "On3dVector";
  }
}
