/*
 * Runs an interactive pick of mesh topology edges, builds edge rings from them for each mesh, and
 * hands back the face indices those rings report rather than the edges. Get drives the pick and
 * expands SelectedComponents, which maps each object id to
 * MeshEdgeRingSelection.FaceComponentIndices, into ObjRefs. Selections is a cache:
 * CustomGeometryFilter clears it with UnProcess on each accepted candidate, and Process rebuilds
 * it from the current picks on the next read. Lines collects each ring item's own edge and its
 * four neighbouring edges for preview, without repeats.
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
using Rhino.Display;

namespace MeshUtilities
{
  class GetFaceLoop : GetObject, IPreviewable
  {
    bool _processed;
    Dictionary<Guid, MeshEdgeRingSelection> _selections;
    PreviewConduit _conduit;
    GetObject _callingGetObject;
    RhinoDoc _doc;

    public static GetResult Get(RhinoDoc doc, RunMode mode, List<ObjRef> selectedObjects)
    {
      var result = GetResult.Cancel;
      using (var go = new GetFaceLoop(doc, "Select edges from loops"))
      {
        go.DeselectAllBeforePostSelect = false;
        go.EnablePreSelect(false, false);

        // Needs at least one edge and sets no upper limit. On success each face index becomes its
        // own ObjRef, so rings reporting faces 2, 5 and 9 on one mesh add three entries.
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

    public GetFaceLoop(RhinoDoc doc, string prompt)
    {
      SetCommandPrompt(prompt);
      GeometryFilter = ObjectType.MeshEdge;
      SubObjectSelect = true;
      _selections = new Dictionary<Guid, MeshEdgeRingSelection>();
      _conduit = new PreviewConduit(this);
      _doc = doc;
      // Non-null when another getter was running at construction, which makes IsNested true and
      // lets SupportNestedGet feed that getter.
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
      if (null != _callingGetObject && null != _doc)
      {
        foreach (var kvp in Selections)
        {
          var guid = kvp.Key;
          if (guid == Guid.Empty)
            throw new Exception("Invalid object id encountered in SupportNestedGet");
          // The calling getter receives face components, not the picked edges.
          var faceComponentIndices = kvp.Value.FaceComponentIndices;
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
      // Only this getter's own filter decides here; any candidate it accepts clears the cached
      // selections.
      bool ok = base.CustomGeometryFilter(rhObject, geometry, componentIndex);

      if (!(rhObject is MeshObject))
        throw new Exception("Non-mesh object passed CustomGeometryFilter in GetFaceLoop");
      if (componentIndex.ComponentIndexType != ComponentIndexType.MeshTopologyEdge)
        throw new Exception("Non-mesh edge component passed CustomGeometryFilter in GetFaceLoop");

      if (ok)
        UnProcess();

      return ok;
    }

    private void Process()
    {
      if (_processed)
        return;
      _selections = new Dictionary<Guid, MeshEdgeRingSelection>();
      // Edges are grouped by object id, with one MeshEdgeRingSelection per mesh. A ref is skipped
      // when it is null, its id is empty, its component is not a topology edge or its object is
      // not a mesh.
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

    public Dictionary<Guid, List<ComponentIndex>> SelectedComponents
    {
      get
      {
        var selected = new Dictionary<Guid, List<ComponentIndex>>();
        foreach (var kvp in Selections)
          selected.Add(kvp.Key, kvp.Value.FaceComponentIndices);
        return selected;
      }
    }

    /// <summary>
    /// Adds an edge's line at most once. Indices below zero or past the end of the flag array are
    /// ignored, as are edges already flagged, so an index of -1 adds nothing.
    /// </summary>
    public static void AddEdgeLine(Mesh mesh, int ei, List<Line> lines, bool[] edgeLineAdded)
    {
      if (ei >= 0 && ei < edgeLineAdded.Length && !edgeLineAdded[ei])
      {
        lines.Add(mesh.TopologyEdges.EdgeLine(ei));
        edgeLineAdded[ei] = true;
      }
    }

    public List<Line> Lines
    {
      get
      {
        var lines = new List<Line>();
        foreach (var kvp in Selections)
        {
          var mesh = kvp.Value.Mesh;
          // The flag array is per mesh and sized to its topology edge count. An edge reached
          // twice, say edge 7 as one item's next-left and as the following item's own edge, yields
          // one line.
          var edgeLineAdded = new bool[mesh.TopologyEdges.Count];
          foreach (var edgeRing in kvp.Value.EdgeRings)
          {
            foreach (var item in edgeRing.Items)
            {
              AddEdgeLine(mesh, item.EdgeIndex, lines, edgeLineAdded);
              AddEdgeLine(mesh, item.NextLeftEdgeIndex, lines, edgeLineAdded);
              AddEdgeLine(mesh, item.NextRightEdgeIndex, lines, edgeLineAdded);
              AddEdgeLine(mesh, item.PrevLeftEdgeIndex, lines, edgeLineAdded);
              AddEdgeLine(mesh, item.PrevRightEdgeIndex, lines, edgeLineAdded);
            }
          }
        }
        return lines;
      }
    }

  }
}
