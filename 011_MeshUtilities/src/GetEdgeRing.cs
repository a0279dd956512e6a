/*
 * Runs an interactive pick of mesh topology edges and turns the picked edges into edge rings for
 * each mesh object. Get drives the pick and then reads SelectedComponents, which goes through
 * Selections, as FullEdgeRings and Lines also do. Selections is a cache: Process rebuilds it from
 * the picked ObjRefs, and CustomGeometryFilter clears it with UnProcess. When built while another
 * getter is active, the class applies that getter's filter first and can push its own ring
 * components into that getter's pick list through SupportNestedGet.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Rhino;
using Rhino.Commands;
using Rhino.DocObjects;
using Rhino.Geometry;
using Rhino.Input;
using Rhino.Input.Custom;

namespace MeshUtilities
{
  class GetEdgeRing : GetObject, IPreviewable
  {
    /// <summary>
    /// True while _selections matches the current picks; cleared by UnProcess whenever a candidate
    /// passes the filter.
    /// </summary>
    bool _processed;
    /// <summary>
    /// Maps each picked mesh object's id to its ring selection; null after UnProcess until Process
    /// rebuilds it.
    /// </summary>
    Dictionary<Guid, MeshEdgeRingSelection> _selections;
    PreviewConduit _conduit;
    GetObject _callingGetObject;
    RhinoDoc _doc;

    public static GetResult Get(RhinoDoc doc, RunMode mode, List<ObjRef> selectedObjects)
    {
      var result = GetResult.Cancel;
      using (var go = new GetEdgeRing(doc, "Select edges from rings"))
      {
        go.DeselectAllBeforePostSelect = false;
        go.EnablePreSelect(false, false);

        // Needs at least one edge and sets no upper limit. On success each component index becomes
        // its own ObjRef, so a ring reporting 6 components on one mesh adds 6 entries to
        // selectedObjects.
        result = go.GetMultiple(1, 0);
        if (result == GetResult.Object)
        {
          foreach (var kvp in go.SelectedComponents)
          {
            foreach (var ci in kvp.Value)
            {
              var objRef = new ObjRef(kvp.Key);
              objRef.SetSelectionComponent(ci);
              selectedObjects.Add(objRef);
            }
          }
        } 
      }
      return result;
    }

    public GetEdgeRing(RhinoDoc doc, string prompt)
    {
      SetCommandPrompt(prompt);
      GeometryFilter = ObjectType.MeshEdge;
      SubObjectSelect = true;
      _selections = new Dictionary<Guid, MeshEdgeRingSelection> ();
      _conduit = new PreviewConduit(this);
      _doc = doc;
      // Non-null when another getter was running at construction, which makes IsNested true and
      // gives SupportNestedGet a target.
      _callingGetObject = ActiveGetObject(_doc);
    }

    protected override void Dispose(bool disposing)
    {
      _conduit.Enabled = false;
      _conduit.Dispose();
      base.Dispose(disposing);
    }

    public void SupportNestedGet()
    {
      // Does nothing without a calling getter; otherwise every component index of every ring is
      // appended to that getter's pick list, and an empty object id aborts with an exception.
      if (null != _callingGetObject && null != _doc)
      {
        foreach (var kvp in Selections)
        {
          var guid = kvp.Key;
          if (guid == Guid.Empty)
            throw new Exception("Invalid object id encountered in SupportNestedGet in GetEdgeRing");
          var faceComponentIndices = kvp.Value.ComponentIndices;
          foreach (var ci in faceComponentIndices)
          {
            var objRef = new ObjRef(guid);
            objRef.SetSelectionComponent(ci);
            _callingGetObject.AppendToPickList(objRef);
          }

        }
      }
    }

    public bool IsNested { get { return null != _callingGetObject; } }

    public override bool CustomGeometryFilter(RhinoObject rhObject, GeometryBase geometry, ComponentIndex componentIndex)
    {
      // The calling getter's filter runs first, so a nested pick only accepts components the outer
      // pick would accept.
      if(null != _callingGetObject && !_callingGetObject.CustomGeometryFilter(rhObject, geometry, componentIndex))
          return false;

      var ok = base.CustomGeometryFilter(rhObject, geometry, componentIndex);
      if (!(rhObject is MeshObject))
        throw new Exception("Non-mesh object passed CustomGeometryFilter in GetEdgeRing");
      if (componentIndex.ComponentIndexType != ComponentIndexType.MeshTopologyEdge)
        throw new Exception("Non-mesh edge component passed CustomGeometryFilter in GetEdgeRing");
      // Any accepted candidate drops the cached rings, so the next read of Selections rebuilds
      // them from the updated picks.
      if (ok)
        UnProcess();
      return ok;      
    }

    private void Process()
    {
      if (_processed)
        return;
      _selections = new Dictionary<Guid, MeshEdgeRingSelection>();
      // Picks are grouped by object id: with edges 3 and 8 on mesh A and edge 5 on mesh B, two
      // selections result, and A's gets AddEdge(3) then AddEdge(8). Null refs, empty ids, non-edge
      // components and non-mesh objects are skipped.
      foreach (var objRef in Objects())
      {
        if (null == objRef)
          continue;
        var guid = objRef.ObjectId;
        if (Guid.Empty == guid)
          continue;
        MeshEdgeRingSelection selection;
        if (objRef.GeometryComponentIndex.ComponentIndexType != ComponentIndexType.MeshTopologyEdge)
          continue;
        if (!_selections.TryGetValue(guid, out selection))
        {
          var meshObject = objRef.Object() as MeshObject;
          if (null == meshObject)
            continue;
          selection = new MeshEdgeRingSelection(meshObject, true);
          _selections.Add(guid, selection);
        }
        selection.AddEdge(objRef.GeometryComponentIndex.Index);        
      }

      _processed = true;
    }

    private void UnProcess()
    {
      _selections = null;
      _processed = false;
    }

    public Dictionary<Guid, MeshEdgeRingSelection> Selections { get { Process(); return _selections; } }

    /// <summary>
    /// Each read builds a new list across all meshes, as SelectedComponents and Lines below also
    /// do.
    /// </summary>
    public IEnumerable<EdgeRing> FullEdgeRings 
    { 
      get 
      { 
        var edgeRings = new List<EdgeRing>();
        foreach (var kvp in Selections)
          edgeRings.AddRange(kvp.Value.EdgeRings);
        return edgeRings;
      } 
    }

    public Dictionary<Guid, List<ComponentIndex>> SelectedComponents
    {
      get
      {
        var selected = new Dictionary<Guid, List<ComponentIndex>>();
        foreach (var kvp in Selections)
          selected.Add(kvp.Key, kvp.Value.ComponentIndices);
        return selected;
      }
    }

    public List<Line> Lines
    {
      get
      {
        var lines = new List<Line>();
        foreach (var kvp in Selections)
          lines.AddRange(kvp.Value.Lines);
        return lines;
      }
    }
  }
}
