// Stand-in for the node-editor host's legacy-SDK hint for OnSurface (see LS_OnHint).
namespace Grasshopper.Kernel.Parameters.Hints
{
  public class LS_OnSurfaceHint : LS_OnHint
  {
    public override string TypeName => "OnSurface";
  }
}
