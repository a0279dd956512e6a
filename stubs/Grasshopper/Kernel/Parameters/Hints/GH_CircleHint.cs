// Stand-in for the node-editor host's GH_CircleHint: a circle input.
namespace Grasshopper.Kernel.Parameters.Hints
{
  public class GH_CircleHint : GH_ValueHint<Rhino.Geometry.Circle>
  {
    public override string TypeName => "Circle";
  }
}
