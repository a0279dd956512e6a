// Stand-in for the CAD host's reference to a document object.
using System;
using Rhino.Geometry;
namespace Rhino.DocObjects
{
  public partial class ObjRef
  {
    readonly RhinoObject _object;
    public ObjRef(RhinoObject rhinoObject) { _object = rhinoObject; ObjectId = rhinoObject.Id; }
    public ObjRef(Guid id) { ObjectId = id; _object = RhinoDoc.ActiveDoc?.Objects.FindId(id); }
    public Guid ObjectId { get; }
    public RhinoObject Object() { return _object; }
    public GeometryBase Geometry() { return _object?.Geometry; }
    public Point Point() { return Geometry() as Point; }
    public Curve Curve() { return Geometry() as Curve; }
    /// <summary>The curve and the parameter where it was picked: objects are picked by number here, so at its start.</summary>
    public Curve CurveParameter(out double parameter) { var c = Curve(); parameter = c == null ? 0 : c.Domain.Min; return c; }
    public Mesh Mesh() { return Geometry() as Mesh; }
    public TextEntity TextEntity() { return Geometry() as TextEntity; }
    public PointCloud PointCloud() { return Geometry() as PointCloud; }
  }
}
