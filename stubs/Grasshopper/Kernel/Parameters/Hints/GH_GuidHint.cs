// Stand-in for the node-editor host's GH_GuidHint: a Guid input.
namespace Grasshopper.Kernel.Parameters.Hints
{
  public class GH_GuidHint : GH_ValueHint<System.Guid>
  {
    public override string TypeName => "System.Guid";
  }
}
