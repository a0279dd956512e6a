// Stand-in for the node-editor host's GH_BrepHint: a brep input.
namespace Grasshopper.Kernel.Parameters.Hints
{
  public class GH_BrepHint : GH_ValueHint<Rhino.Geometry.Brep>
  {
    public override string TypeName => "Brep";
  }
}
