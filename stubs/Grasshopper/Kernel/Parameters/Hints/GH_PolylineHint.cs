// Stand-in for the node-editor host's GH_PolylineHint: a polyline input.
namespace Grasshopper.Kernel.Parameters.Hints
{
  public class GH_PolylineHint : GH_ValueHint<Rhino.Geometry.Polyline>
  {
    public override string TypeName => "Polyline";
  }
}
