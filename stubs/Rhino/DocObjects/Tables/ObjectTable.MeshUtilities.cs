// Stand-in for the CAD host's object table, the members the mesh commands add: objects by kind, select with highlight.
using System;
using System.Collections.Generic;
using System.Linq;
using Rhino.Geometry;
namespace Rhino.DocObjects.Tables
{
  public partial class ObjectTable
  {
    public IEnumerable<T> GetObjectsByType<T>() where T : RhinoObject { return List.OfType<T>().ToList(); }
    public bool Select(Guid objectId, bool select, bool syncHighlight, bool persistentSelect) { return Select(objectId, select); }
    public Guid AddPolyline(IEnumerable<Point3d> points) { return Add(new PolylineCurve(points)); }
  }
}
