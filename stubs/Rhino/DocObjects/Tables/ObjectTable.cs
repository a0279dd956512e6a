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
      RhinoObject obj = geometry is Mesh ? new MeshObject() : geometry is Curve ? new CurveObject() : geometry is Point ? (RhinoObject)new PointObject()
        : geometry is TextEntity ? new TextObject() : geometry is RichText ? new RichTextObject() : geometry is AnnotationBase ? new AnnotationObjectBase()
        : geometry is InstanceReferenceGeometry ? new InstanceObject() : geometry is TextDot ? new TextDotObject() : geometry is PointCloud ? new PointCloudObject() : geometry is Brep ? new BrepObject() : geometry is Surface ? new SurfaceObject() : new RhinoObject();
      obj.Id = Guid.NewGuid();
      obj.NewRuntimeSerialNumber();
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
      var old = (RhinoObject)obj.MemberwiseCopy();
      obj.Geometry = geometry.Duplicate();
      obj.ResetGrips();
      RhinoDoc.RaiseReplace(new RhinoReplaceObjectEventArgs(Document, old, obj));
      return true;
    }
    public bool Replace(ObjRef objref, AnnotationBase annotation) { return Replace(objref.ObjectId, (GeometryBase)annotation); }
    public Guid AddLine(Line line, ObjectAttributes attributes) { return Add(new LineCurve(line), attributes); }
    public RhinoObject Find(uint runtimeSerialNumber) { return List.FirstOrDefault(o => o.RuntimeSerialNumber == runtimeSerialNumber); }
    /// <summary>Moves an object, or adds a moved copy with the same attributes; the id of the moved object.</summary>
    public Guid Transform(RhinoObject obj, Transform xform, bool deleteOriginal)
    {
      if (obj == null || obj.IsDeleted) return Guid.Empty;
      var moved = obj.Geometry.Duplicate();
      if (!moved.Transform(xform)) return Guid.Empty;
      if (!deleteOriginal) return Add(moved, obj.Attributes);
      Replace(obj.Id, moved);
      return obj.Id;
    }
    /// <summary>Puts the owner's grip locations into its geometry (the object keeps its id) and starts the grips again from there.</summary>
    public RhinoObject GripUpdate(RhinoObject obj, bool deleteOriginal)
    {
      // deleteOriginal is ignored: the owner is always changed in place and returned. Only
      // polyline, line and NURBS curves take grip locations; other geometry is put back unchanged.
      // The host keeps the original when deleteOriginal is false, and it updates any grip-enabled
      // object.
      if (obj?.Grips == null) return null;
      var g = obj.Geometry.Duplicate();
      var grips = obj.Grips;
      bool closed = (g as Curve)?.IsClosed == true;
      if (g is PolylineCurve pl)
        for (int i = 0; i < pl.PointCount; i++) pl.SetPoint(i, grips[i % grips.Count].CurrentLocation);
      else if (g is LineCurve lc)
        lc.Line = new Line(grips[0].CurrentLocation, grips[1].CurrentLocation);
      else if (g is NurbsCurve nc)
        for (int i = 0; i < nc.ControlPoints.Count; i++) nc.SetControlPoint(i, grips[closed ? i % grips.Count : i].CurrentLocation);
      Replace(obj.Id, g);
      return obj;
    }

    public bool Delete(Guid id, bool quiet) { return Delete(FindId(id), quiet); }
    /// <summary>
    /// The quiet flag is ignored, and the object leaves the list, so a filter that asks for deleted
    /// objects never finds it; the host keeps deleted objects in the table.
    /// </summary>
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
        foreach (var g in o.GetGrips()) g.Selected = false;
      }
      RhinoDoc.RaiseDeselectAll(Document, n);
      return n;
    }
    /// <summary>
    /// includeLights is ignored here; the host leaves lights out when it is false.
    /// </summary>
    public IEnumerable<RhinoObject> GetSelectedObjects(bool includeLights, bool includeGrips) { return List.SelectMany(o => includeGrips ? new[] { o }.Concat(o.GetGrips()) : new[] { o }).Where(o => o.Selected).ToList(); }

    public IEnumerator<RhinoObject> GetEnumerator() { return List.GetEnumerator(); }
    IEnumerator IEnumerable.GetEnumerator() { return GetEnumerator(); }
  }
}
