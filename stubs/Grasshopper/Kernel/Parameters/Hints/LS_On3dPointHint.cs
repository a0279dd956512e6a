// Stand-in for the node-editor host's legacy-SDK hint for On3dPoint (see LS_OnHint).
namespace Grasshopper.Kernel.Parameters.Hints
{
  public class LS_On3dPointHint : LS_OnHint
  {
    public override string TypeName => "On3dPoint";
  }
}
