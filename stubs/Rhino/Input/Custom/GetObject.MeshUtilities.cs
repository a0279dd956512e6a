// Stand-in for the CAD host's object picking, sub-object part: an answer word "object:f2" picks face 2 of the object
// (object by place or id as for whole objects); e = topology edge, v = mesh vertex, t = topology vertex, n = ngon.
// Pre-selected sub-objects are taken when pre-selection is on.
using System;
using System.Collections.Generic;
using System.Linq;
using Rhino.DocObjects;
using Rhino.Geometry;
namespace Rhino.Input.Custom
{
  public partial class GetObject
  {
    public void EnableClearObjectsOnEntry(bool enable) { }
    public void EnableUnselectObjectsOnExit(bool enable) { }
    /// <summary>Adds an object to the answer of the get now running (nested getters hand their picks back this way).</summary>
    public void AppendToPickList(ObjRef objref) { _picked.Add(objref); }
    /// <summary>The host runs one get at a time and none is running while a getter is made, so none is active.</summary>
    public static GetObject ActiveGetObject(RhinoDoc doc) { return null; }

    static readonly Dictionary<char, ComponentIndexType> SubObjectKinds = new Dictionary<char, ComponentIndexType>
    {
      { 'f', ComponentIndexType.MeshFace }, { 'e', ComponentIndexType.MeshTopologyEdge }, { 'v', ComponentIndexType.MeshVertex },
      { 't', ComponentIndexType.MeshTopologyVertex }, { 'n', ComponentIndexType.MeshNgon },
    };

    /// <summary>Null when the word names no sub-object; else whether the pick was taken.</summary>
    internal bool? PickSubObject(RhinoDoc doc, string word)
    {
      int colon = word.IndexOf(':');
      if (colon < 0) return null;
      string obj = word.Substring(0, colon), comp = word.Substring(colon + 1);
      RhinoObject o = int.TryParse(obj, out int i) ? (i >= 0 && i < doc.Objects.Count ? doc.Objects.List[i] : null) : Guid.TryParse(obj, out Guid id) ? doc.Objects.FindId(id) : null;
      if (o == null || comp.Length < 2 || !SubObjectKinds.TryGetValue(comp[0], out var type) || !int.TryParse(comp.Substring(1), out int index)) return false;
      var ci = new ComponentIndex(type, index);
      if (!AcceptsComponent(o, ci)) return false;
      var objRef = new ObjRef(o);
      objRef.SetSelectionComponent(ci);
      _picked.Add(objRef);
      return true;
    }

    /// <summary>Sub-objects selected in the document that this get accepts.</summary>
    internal List<ObjRef> PreSelectedSubObjects(RhinoDoc doc)
    {
      var list = new List<ObjRef>();
      if (doc == null) return list;
      foreach (var o in doc.Objects.List)
        foreach (var ci in o.GetSelectedSubObjects() ?? new ComponentIndex[0])
          if (AcceptsComponent(o, ci))
          {
            var objRef = new ObjRef(o);
            objRef.SetSelectionComponent(ci);
            list.Add(objRef);
          }
      return list;
    }

    bool AcceptsComponent(RhinoObject o, ComponentIndex ci)
    {
      var mesh = o.Geometry as Mesh;
      if (mesh == null || !SubObjectSelect) return false;
      ObjectType filter = ci.ComponentIndexType == ComponentIndexType.MeshTopologyEdge ? ObjectType.MeshEdge
        : ci.ComponentIndexType == ComponentIndexType.MeshFace || ci.ComponentIndexType == ComponentIndexType.MeshNgon ? ObjectType.MeshFace : ObjectType.MeshVertex;
      int count = ci.ComponentIndexType == ComponentIndexType.MeshFace ? mesh.Faces.Count
        : ci.ComponentIndexType == ComponentIndexType.MeshTopologyEdge ? mesh.TopologyEdges.Count
        : ci.ComponentIndexType == ComponentIndexType.MeshVertex ? mesh.Vertices.Count
        : ci.ComponentIndexType == ComponentIndexType.MeshTopologyVertex ? mesh.TopologyVertices.Count : mesh.Ngons.Count;
      return (GeometryFilter & filter) != 0 && ci.Index >= 0 && ci.Index < count && CustomGeometryFilter(o, mesh, ci);
    }
  }
}
