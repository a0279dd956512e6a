// Stand-in for the node-editor host's GH_CurveHint: a curve input.
namespace Grasshopper.Kernel.Parameters.Hints
{
  public class GH_CurveHint : GH_ValueHint<Rhino.Geometry.Curve>
  {
    public override string TypeName => "Curve";
  }
}
