/*
 * Picks mesh edges and expands each one into its whole edge loop, optionally limited to naked
 * edges. MeshEdgeLoopSelection holds the picked edges of one mesh and groups them lazily into
 * EdgeLoopHelper loops. When full loops are not wanted, it trims each loop to the span of its
 * picked edges. GetEdgeLoop drives the pick. Its filter invalidates the per-object cache on every
 * accepted edge, and Process rebuilds one full-loop MeshEdgeLoopSelection per mesh from Objects().
 * The static Get runs the whole interaction and returns one ObjRef per loop edge.
 */
using System;
using Rhino;
using System.Collections.Generic;
using Rhino.Geometry;
using Rhino.Input;
using Rhino.Input.Custom;
using Rhino.Commands;
using Rhino.DocObjects;

namespace MeshUtilities
{
  class MeshEdgeLoopSelection : MeshEdgeFormationSelection
  {
    public MeshEdgeLoopSelection(MeshObject meshObject, bool fullLoop, bool nakedOnly) : base(meshObject, fullLoop)
    {
      _nakedOnly = nakedOnly;
      UnProcess();
    }

    bool _nakedOnly;
    bool _processed;

    /// <summary>
    /// Null until Process runs. UnProcess sets it back to null, and the base class calls UnProcess
    /// from AddEdge, RemoveEdge and FullFormation changes.
    /// </summary>
    List<EdgeLoopHelper> _edgeLoops = null;
    public List<EdgeLoopHelper> EdgeLoops
    {
      get
      {
        Process();
        return _edgeLoops;
      }
    }

    public override System.Collections.Generic.IEnumerable<IEdgeFormation> EdgeFormations => EdgeLoops;

    public override System.Collections.Generic.IEnumerable<Line> Lines
    {
      get
      {
        List<Line> lines = new List<Line>();
        // Reading EdgeLoops runs Process if the cache was dropped.
        foreach (EdgeLoopHelper edgeLoop in EdgeLoops)
        {
          foreach (IEdgeLoopItem item in edgeLoop.Items)
          {
            lines.Add(new Line(item.StartVertexPoint, item.EndVertexPoint));
          }
        }
        return lines;
      }
    }

    protected override void Process()
    {
      if (_processed)
        return;

      _edgeLoops = new List<EdgeLoopHelper>();
      // Parallel to _edgeLoops: entry i lists the picked edges that lie on loop i.
      List<List<int>> selectedIndices = new List<List<int>>();

      //Fill selectedIndices with indexes of all selected edges, create full loops in edgeLoop when needed
      foreach (int ei in SelectedEdges)
      {
        bool bFound = false;
        // A picked edge already covered by an earlier loop joins that loop's list instead of
        // starting a new loop. For example, picking edges 7 and 9, where the loop grown from 7
        // contains 9, yields one loop with the list {7, 9}.
        for (int iLoop = 0; iLoop < _edgeLoops.Count; iLoop++)
        {
          var edgeLoop = _edgeLoops[iLoop];
          var loopSelectedIndices = selectedIndices[iLoop];
          if (edgeLoop.EdgeIndices.Contains(ei))
          {
            bFound = true;
            if (loopSelectedIndices.Contains(ei))
              break; //break iLoop
            loopSelectedIndices.Add(ei);
            break; //break iLoop
          }
        }
        if (false == bFound)
        {
          // An edge that lies on no existing loop seeds a new loop, so pick order decides which
          // edge each loop is grown from.
          _edgeLoops.Add(new EdgeLoopHelper(Mesh, ei, _nakedOnly));
          selectedIndices.Add(new List<int> { ei });
        }
      }

      //Replace edge loops with partial loops when possible
      if (false == FullFormation)
      {
        for (int iLoop = 0; iLoop < _edgeLoops.Count; iLoop++)
        {
          var edgeLoop = _edgeLoops[iLoop];
          var loopSelectedIndices = selectedIndices[iLoop];
          // Complete checks that every listed edge lies on the loop. For more than one edge it
          // regrows the list into the contiguous run that spans them: on an open loop [10, 11, 12,
          // 13, 14], the picks {13, 11} become [11, 12, 13]. On a closed loop the run keeps
          // everything except the largest unpicked gap, which may wrap past the loop's start. A
          // single pick passes through unchanged.
          if (edgeLoop.Complete(loopSelectedIndices))
          {
            _edgeLoops[iLoop] = edgeLoop.SubLoop(loopSelectedIndices);
          }
        }                  
      }

      _processed = true;
    }

    protected override void UnProcess()
    {
      _processed = false;
      _edgeLoops = null;
    }
  }

  class GetEdgeLoop : GetObject, IPreviewable
  {
    /// <summary>
    /// Runs the whole interaction, appends to selectedObjects one ObjRef per edge of every
    /// resulting loop, and returns the GetMultiple result.
    /// </summary>
    public static GetResult Get(RhinoDoc doc, RunMode mode, List<ObjRef> selectedObjects, bool onlyNaked)
    {
      GetResult rc = GetResult.Cancel;
      using (var go = new GetEdgeLoop(doc, "Select edges from loops", onlyNaked))
      {
        // Existing selection is kept and pre-selected objects are not accepted, so only edges
        // picked at this prompt count.
        go.DeselectAllBeforePostSelect = false;
        go.EnablePreSelect(false, false);

        // At least one edge is required, with no upper limit.
        rc = go.GetMultiple(1, 0);
        if (rc == GetResult.Object)
        {
          // SelectedComponents lists the edges of the full loops, not just the picked edges,
          // because Process always builds full loops.
          foreach (var p in go.SelectedComponents)
          {
            foreach (ComponentIndex ci in p.Value)
            {
              ObjRef obj = new ObjRef(p.Key);
              obj.SetSelectionComponent(ci);
              selectedObjects.Add(obj);
            }
          }
        }
      }

      return rc;
    }

    public GetEdgeLoop(RhinoDoc doc, string prompt, bool onlyNaked)
    {
      SetCommandPrompt(prompt);
      GeometryFilter = Rhino.DocObjects.ObjectType.MeshEdge;
      SubObjectSelect = true;

      _selections = new Dictionary<Guid, MeshEdgeLoopSelection>();

      _conduit = new PreviewConduit(this);

      _doc = doc;
      _callingGetObject = GetObject.ActiveGetObject(_doc);
      _onlyNaked = onlyNaked;
    }

    protected override void Dispose(bool disposing)
    {
      _conduit.Enabled = false;
      _conduit.Dispose();
      base.Dispose(disposing);
    }

    bool _processed;
    Dictionary<System.Guid, MeshEdgeLoopSelection> _selections;

    PreviewConduit _conduit;
    GetObject _callingGetObject;
    RhinoDoc _doc;
    bool _onlyNaked;

    public void SupportNestedGet()
    {
      if (null != _callingGetObject && null != _doc)
      {
        foreach (KeyValuePair<Guid, MeshEdgeLoopSelection> pObject in this.Selections)
        {
          Guid uuidObject = pObject.Key;
          if (uuidObject == Guid.Empty)
            throw new Exception("Invalid object id encountered in SupportNestedGet");

          foreach (ComponentIndex ci in pObject.Value.ComponentIndices)
          {
            ObjRef obj = new ObjRef(uuidObject);
            obj.SetSelectionComponent(ci);
            _callingGetObject.AppendToPickList(obj);
          }
        }
      }
    }

    public bool IsNested => null != _callingGetObject;

    public override bool CustomGeometryFilter(RhinoObject rhObject, GeometryBase geometry, ComponentIndex componentIndex)
    {
      if (null != _callingGetObject)
      {
        if (false == _callingGetObject.CustomGeometryFilter(rhObject, geometry, componentIndex))
          return false;
      }

      bool rc = base.CustomGeometryFilter(rhObject, geometry, componentIndex);

      MeshObject pMeshObject = rhObject as MeshObject;
      if (pMeshObject == null)
        throw new Exception("Non-mesh object passed CustomGeometryFilter in GetEdgeLoop");
      
      if (componentIndex.ComponentIndexType != ComponentIndexType.MeshTopologyEdge)
        throw new Exception("Non-mesh edge component passed CustomGeometryFilter in GetEdgeLoop");

      // With onlyNaked, an edge is accepted only if exactly one face uses it. An index outside the
      // topology edge range keeps the base filter's result.
      if (_onlyNaked)
      {
        Mesh pMesh = pMeshObject.MeshGeometry;
        if (pMesh == null)
          throw new Exception("Empty mesh object passed CustomGeometryFilter in GetEdgeLoop");

        if (componentIndex.Index >= 0 && componentIndex.Index < pMesh.TopologyEdges.Count && pMesh.TopologyEdges.GetConnectedFaces(componentIndex.Index).Length != 1)
          rc = false;
      }

      // An accepted pick changes the object list, so the per-object loops are rebuilt on the next
      // read.
      if (rc)
        UnProcess();

      return rc;
    }

    void Process()
    {
      if (_processed)
        return;

      _selections = new Dictionary<System.Guid, MeshEdgeLoopSelection>();

      foreach (ObjRef objRef in Objects())
      {
        if (objRef == null)
          continue;

        var uuidObject = objRef.ObjectId;
        if (Guid.Empty == uuidObject)
          continue;

        MeshEdgeLoopSelection pSelection;
        if (objRef.GeometryComponentIndex.ComponentIndexType == ComponentIndexType.MeshTopologyEdge)
        {
          if (false == _selections.TryGetValue(uuidObject, out pSelection))
          {
            MeshObject pMeshObject = objRef.Object() as MeshObject;
            if (pMeshObject == null)
              continue;

            // Always builds full loops here; the naked-only flag is passed through to each
            // EdgeLoopHelper.
            pSelection = new MeshEdgeLoopSelection(pMeshObject, true, _onlyNaked);
            _selections.Add(uuidObject, pSelection);
          }
          pSelection.AddEdge(objRef.GeometryComponentIndex.Index);
        }
      }
      _processed = true;
    }

    void UnProcess()
    {
      _selections = null;
      _processed = false;
    }

    public Dictionary<Guid, MeshEdgeLoopSelection> Selections
    {
      get
      {
        Process();
        return _selections;
      }
    }

    /// <summary>
    /// Flattens the loops of all picked meshes into one new list.
    /// </summary>
    public IEnumerable<EdgeLoopHelper> FullEdgeLoops
    {
      get
      {
        List<EdgeLoopHelper> edgeLoops = new List<EdgeLoopHelper>();
        foreach (var p in Selections)
          edgeLoops.AddRange(p.Value.EdgeLoops);
        return edgeLoops;
      }
    }

    public Dictionary<Guid, List<ComponentIndex>> SelectedComponents
    {
      get
      {
        Dictionary<Guid, List<ComponentIndex>> rc = new Dictionary<Guid, List<ComponentIndex>>();
        foreach (var p in Selections)
        {
          // Each list is built fresh by ComponentIndices, with one entry per loop edge.
          rc.Add(p.Key, p.Value.ComponentIndices);
        }
        return rc;
      }
    }

    public List<Line> Lines
    {
      get
      {
        List<Line> lines = new List<Line>();
        foreach (var p in Selections)
        {
          lines.AddRange(p.Value.Lines);
        }
        return lines;
      }
    }
  }
}
