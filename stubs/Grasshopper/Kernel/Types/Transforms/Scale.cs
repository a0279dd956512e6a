// Stand-in for the node-editor host's Scale transform: non-uniform scale in a plane's axes.
using Rhino.Geometry;
namespace Grasshopper.Kernel.Types.Transforms
{
  public class Scale : ITransform
  {
    public Scale() : this(Plane.WorldXY, 1, 1, 1) { }
    public Scale(Plane plane, double factor) : this(plane, factor, factor, factor) { }
    public Scale(Plane plane, double factorX, double factorY, double factorZ) { Plane = plane; FactorX = factorX; FactorY = factorY; FactorZ = factorZ; }
    public Plane Plane { get; set; }
    public double FactorX { get; set; }
    public double FactorY { get; set; }
    public double FactorZ { get; set; }
    public string Name => "Scale";
    public Transform ToMatrix() => Transform.Scale(Plane, FactorX, FactorY, FactorZ);
    public ITransform Duplicate() => new Scale(Plane, FactorX, FactorY, FactorZ);
  }
}
