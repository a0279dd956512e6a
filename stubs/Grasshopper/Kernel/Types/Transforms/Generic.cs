// Stand-in for the node-editor host's Generic transform: a plain 4x4 matrix.
using Rhino.Geometry;
namespace Grasshopper.Kernel.Types.Transforms
{
  public class Generic : ITransform
  {
    public Generic() : this(Transform.Identity) { }
    public Generic(Transform xform) { Matrix = xform; }
    public Transform Matrix { get; set; }
    public string Name => "Generic";
    public Transform ToMatrix() => Matrix;
    public ITransform Duplicate() => new Generic(Matrix);
  }
}
