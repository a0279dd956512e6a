// Stand-in for the CAD host's curve object.
using Rhino.Geometry;
namespace Rhino.DocObjects
{
  public partial class CurveObject : RhinoObject
  {
    public Curve CurveGeometry => Geometry as Curve;
    public override ObjectType ObjectType => ObjectType.Curve;
  }
}
