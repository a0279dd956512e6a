// Stand-in for the node-editor host's Identity transform.
using Rhino.Geometry;
namespace Grasshopper.Kernel.Types.Transforms
{
  public class Identity : ITransform
  {
    public string Name => "Identity";
    public Transform ToMatrix() => Transform.Identity;
    public ITransform Duplicate() => new Identity();
  }
}
