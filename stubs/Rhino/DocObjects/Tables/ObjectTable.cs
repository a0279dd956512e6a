// Stand-in for the CAD host's object table: document objects kept in a list, in the order added.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using Rhino.Geometry;
namespace Rhino.DocObjects.Tables
{
  public partial class ObjectTable : IEnumerable<RhinoObject>
  {
    internal readonly List<RhinoObject> List = new List<RhinoObject>();
    internal ObjectTable(RhinoDoc doc) { Document = doc; }
    public RhinoDoc Document { get; }
    public int Count => List.Count;

    public Guid Add(GeometryBase geometry) { return Add(geometry, null); }
    public Guid Add(GeometryBase geometry, ObjectAttributes attributes)
    {
      if (geometry == null) return Guid.Empty;
      RhinoObject obj = geometry is Mesh ? new MeshObject() : geometry is Curve ? new CurveObject() : geometry is Point ? (RhinoObject)new PointObject() : new RhinoObject();
      obj.Id = Guid.NewGuid();
      obj.Geometry = geometry.Duplicate();
      obj.Document = Document;
      if (attributes != null) obj.Attributes = attributes.Duplicate();
      List.Add(obj);
      return obj.Id;
    }
    public Guid AddPoint(Point3d point) { return Add(new Point(point)); }
    public Guid AddMesh(Mesh mesh) { return Add(mesh, null); }
    public Guid AddMesh(Mesh mesh, ObjectAttributes attributes) { return Add(mesh, attributes); }

    public RhinoObject FindId(Guid id) { return List.FirstOrDefault(o => o.Id == id); }
    public RhinoObject Find(Guid id) { return FindId(id); }

    public bool Replace(Guid id, Mesh mesh) { return Replace(id, (GeometryBase)mesh); }
    bool Replace(Guid id, GeometryBase geometry)
    {
      var obj = FindId(id);
      if (obj == null || geometry == null) return false;
      obj.Geometry = geometry.Duplicate();
      return true;
    }

    public bool Delete(Guid id, bool quiet) { return Delete(FindId(id), quiet); }
    public bool Delete(RhinoObject obj, bool quiet)
    {
      if (obj == null || !List.Remove(obj)) return false;
      obj.IsDeleted = true;
      return true;
    }

    public bool Select(Guid id) { return Select(id, true); }
    public bool Select(Guid id, bool select)
    {
      var obj = FindId(id);
      if (obj == null) return false;
      obj.Select(select);
      return true;
    }
    public int UnselectAll()
    {
      int n = 0;
      foreach (var o in List)
      {
        if (o.Selected || o.GetSelectedSubObjects() != null) n++;
        o.Selected = false;
        o.UnselectSubObjects();
      }
      return n;
    }
    public IEnumerable<RhinoObject> GetSelectedObjects(bool includeLights, bool includeGrips) { return List.Where(o => o.Selected).ToList(); }

    public IEnumerator<RhinoObject> GetEnumerator() { return List.GetEnumerator(); }
    IEnumerator IEnumerable.GetEnumerator() { return GetEnumerator(); }
  }
}
