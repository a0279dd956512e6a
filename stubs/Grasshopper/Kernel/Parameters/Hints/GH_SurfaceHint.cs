// Stand-in for the node-editor host's GH_SurfaceHint: a surface input.
namespace Grasshopper.Kernel.Parameters.Hints
{
  public class GH_SurfaceHint : GH_ValueHint<Rhino.Geometry.Surface>
  {
    public override string TypeName => "Surface";
  }
}
