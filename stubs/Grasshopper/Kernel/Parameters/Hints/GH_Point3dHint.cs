// Stand-in for the node-editor host's GH_Point3dHint: a point input.
namespace Grasshopper.Kernel.Parameters.Hints
{
  public class GH_Point3dHint : GH_ValueHint<Rhino.Geometry.Point3d>
  {
    public override string TypeName => "Point3d";
  }
}
