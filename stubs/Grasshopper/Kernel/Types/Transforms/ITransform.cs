// Stand-in for the node-editor host's ITransform: one link of a transform chain.
namespace Grasshopper.Kernel.Types.Transforms
{
  public interface ITransform
  {
    string Name { get; }
    Rhino.Geometry.Transform ToMatrix();
    ITransform Duplicate();
  }
}
