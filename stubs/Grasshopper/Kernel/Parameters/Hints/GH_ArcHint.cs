// Stand-in for the node-editor host's GH_ArcHint: an arc input.
namespace Grasshopper.Kernel.Parameters.Hints
{
  public class GH_ArcHint : GH_ValueHint<Rhino.Geometry.Arc>
  {
    public override string TypeName => "Arc";
  }
}
