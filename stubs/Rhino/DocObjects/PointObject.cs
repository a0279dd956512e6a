// Stand-in for the CAD host's point object.
using Rhino.Geometry;
namespace Rhino.DocObjects
{
  public partial class PointObject : RhinoObject
  {
    public Point PointGeometry => Geometry as Point;
    public override ObjectType ObjectType => ObjectType.Point;
  }
}
