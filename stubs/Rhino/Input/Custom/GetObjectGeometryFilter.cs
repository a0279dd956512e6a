// Stand-in for the CAD host's custom geometry filter delegate.
namespace Rhino.Input.Custom
{
  public delegate bool GetObjectGeometryFilter(Rhino.DocObjects.RhinoObject rhObject, Rhino.Geometry.GeometryBase geometry, Rhino.Geometry.ComponentIndex componentIndex);
}
