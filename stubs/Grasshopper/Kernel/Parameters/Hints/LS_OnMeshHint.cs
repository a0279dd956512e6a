// Stand-in for the node-editor host's legacy-SDK hint for OnMesh (see LS_OnHint).
namespace Grasshopper.Kernel.Parameters.Hints
{
  public class LS_OnMeshHint : LS_OnHint
  {
    public override string TypeName => "OnMesh";
  }
}
