// Stand-in for the node-editor host's Orientation transform: plane to plane.
using Rhino.Geometry;
namespace Grasshopper.Kernel.Types.Transforms
{
  public class Orientation : ITransform
  {
    public Orientation() : this(Plane.WorldXY, Plane.WorldXY) { }
    public Orientation(Plane planeA, Plane planeB) { PlaneA = planeA; PlaneB = planeB; }
    public Plane PlaneA { get; set; }
    public Plane PlaneB { get; set; }
    public string Name => "Orient";
    public Transform ToMatrix() => Transform.PlaneToPlane(PlaneA, PlaneB);
    public ITransform Duplicate() => new Orientation(PlaneA, PlaneB);
  }
}
