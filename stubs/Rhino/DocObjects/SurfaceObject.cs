// Stand-in for the CAD host's surface object.
using Rhino.Geometry;
namespace Rhino.DocObjects
{
  public partial class SurfaceObject : RhinoObject
  {
    public Surface SurfaceGeometry => Geometry as Surface;
    public override ObjectType ObjectType => ObjectType.Surface;
  }
}
