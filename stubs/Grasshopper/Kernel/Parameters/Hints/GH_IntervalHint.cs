// Stand-in for the node-editor host's GH_IntervalHint: a domain input.
namespace Grasshopper.Kernel.Parameters.Hints
{
  public class GH_IntervalHint : GH_ValueHint<Rhino.Geometry.Interval>
  {
    public override string TypeName => "Interval";
  }
}
