// Stand-in for the node-editor host's GH_TransformHint: a transform input.
namespace Grasshopper.Kernel.Parameters.Hints
{
  public class GH_TransformHint : GH_ValueHint<Rhino.Geometry.Transform>
  {
    public override string TypeName => "Transform";
  }
}
