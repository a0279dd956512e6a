// Stand-in for the node-editor host's legacy-SDK hint for OnBrep (see LS_OnHint).
namespace Grasshopper.Kernel.Parameters.Hints
{
  public class LS_OnBrepHint : LS_OnHint
  {
    public override string TypeName => "OnBrep";
  }
}
