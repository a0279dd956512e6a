// Stand-in for the node-editor host's GH_GeometryBaseHint: a geometry input.
namespace Grasshopper.Kernel.Parameters.Hints
{
  public class GH_GeometryBaseHint : GH_ValueHint<Rhino.Geometry.GeometryBase>
  {
    public override string TypeName => "GeometryBase";
  }
}
