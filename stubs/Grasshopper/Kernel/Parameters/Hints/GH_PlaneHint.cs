// Stand-in for the node-editor host's GH_PlaneHint: a plane input.
namespace Grasshopper.Kernel.Parameters.Hints
{
  public class GH_PlaneHint : GH_ValueHint<Rhino.Geometry.Plane>
  {
    public override string TypeName => "Plane";
  }
}
