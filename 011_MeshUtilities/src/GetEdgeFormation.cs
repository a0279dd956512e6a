/*
 * Lets the user pick mesh edges and turns the picked edges on each mesh into loop or ring
 * formations, depending on Type. Picks go through CustomGeometryFilter, which drops the cached
 * results whenever it accepts a pick. Selections, LoopSelections and RingSelections call Process,
 * which rebuilds a per-object dictionary from Objects() on the first read after that. Changing
 * Type also drops the cache. When another GetObject was active at construction, that getter also
 * vets each pick, and SupportNestedGet appends the resulting edges to that getter's pick list.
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
  class GetEdgeFormation: GetObject, IPreviewable
  {
    EEdgeFormationType _type;
    public EEdgeFormationType Type
    {
      get
      {
        return _type;
      }

      set
      {
        if (_type != value)
        {
          _type = value;
          // The cached selections were built for the old type, so they are dropped here and
          // rebuilt from the picked objects on the next read.
          UnProcess();
        }
      }
    }

    public GetEdgeFormation(RhinoDoc doc, string prompt)
    {
      SetCommandPrompt(prompt);
      // Faces are allowed by this filter but are rejected again in CustomGeometryFilter, so only
      // edges are ever accepted.
      GeometryFilter = Rhino.DocObjects.ObjectType.MeshEdge | Rhino.DocObjects.ObjectType.MeshFace;
      SubObjectSelect = true;

      _conduit = new PreviewConduit(this);

      _doc = doc;
      // Captures whichever getter is running at construction time; null means this getter runs on
      // its own.
      _callingGetObject = GetObject.ActiveGetObject(_doc);

      Type = EEdgeFormationType.LoopFull;

      UnProcess();
    }

    protected override void Dispose(bool disposing)
    {
      _conduit.Enabled = false;
      _conduit.Dispose();
      base.Dispose(disposing);
    }

    bool _processed;
    /// <summary>
    /// After Process exactly one of the loop and ring dictionaries is non-null, chosen by Type;
    /// _activeSelections holds the same entries seen through their common base type.
    /// </summary>
    Dictionary<System.Guid, MeshNgonEdgeLoopSelection> _loopSelections;
    Dictionary<System.Guid, MeshEdgeRingSelection> _ringSelections;
    Dictionary<System.Guid, MeshEdgeFormationSelection> _activeSelections;

    PreviewConduit _conduit;
    GetObject _callingGetObject;
    RhinoDoc _doc;

    public void SupportNestedGet()
    {
      if (null != _callingGetObject && null != _doc)
      {
        // Reading Selections may trigger Process. Every edge of every formation, not only the
        // picked ones, becomes its own ObjRef on the caller's pick list.
        foreach (KeyValuePair<System.Guid, MeshEdgeFormationSelection> pObject in this.Selections)
        {
          System.Guid uuidObject = pObject.Key;
          if (uuidObject == System.Guid.Empty)
            throw new System.Exception("Invalid object id encountered in SupportNestedGet");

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
      if (componentIndex.ComponentIndexType == ComponentIndexType.MeshFace)
        return false;

      // The outer getter's filter is consulted first, so a nested pick must also meet the caller's
      // restrictions.
      if (null != _callingGetObject)
      {
        if (false == _callingGetObject.CustomGeometryFilter(rhObject, geometry, componentIndex))
          return false;
      }

      bool rc = base.CustomGeometryFilter(rhObject, geometry, componentIndex);

      if (!(rhObject is MeshObject))
        throw new System.Exception("Non-mesh object passed CustomGeometryFilter in GetEdgeLoop");

      if (componentIndex.ComponentIndexType != ComponentIndexType.MeshTopologyEdge)
        throw new System.Exception("Non-mesh edge component passed CustomGeometryFilter in GetEdgeLoop");

      // An accepted pick changes the object list, so the cached formations are invalidated.
      if (rc)
        UnProcess();

      return rc;
    }

    void Process()
    {
      if (_processed)
        return;

      // LoopFull and LoopRange share the loop dictionary; the full-or-range choice is passed to
      // each selection as its full-formation flag.
      if (_type == EEdgeFormationType.LoopFull || _type == EEdgeFormationType.LoopRange)
      {
        _loopSelections = new Dictionary<System.Guid, MeshNgonEdgeLoopSelection>();
        _ringSelections = null;
      }
      else if (_type == EEdgeFormationType.RingFull || _type == EEdgeFormationType.RingRange)
      {
        _loopSelections = null;
        _ringSelections = new Dictionary<System.Guid, MeshEdgeRingSelection>();
      }
      else
        throw new System.Exception("Unkown edge formation type encountered");

      // Picked components are regrouped by object id, so several edges on one mesh feed a single
      // selection object.
      foreach (ObjRef objRef in Objects())
      {
        if (objRef == null)
          continue;

        var uuidObject = objRef.ObjectId;
        if (Guid.Empty == uuidObject)
          continue;

        if (objRef.GeometryComponentIndex.ComponentIndexType == ComponentIndexType.MeshTopologyEdge)
        {
          if (null != _loopSelections)
          {
            MeshNgonEdgeLoopSelection pMeshSelection;
            if (false == _loopSelections.TryGetValue(uuidObject, out pMeshSelection))
            {
              MeshObject pMeshObject = objRef.Object() as MeshObject;
              if (pMeshObject == null)
                continue;

              pMeshSelection = new MeshNgonEdgeLoopSelection(pMeshObject, _type == EEdgeFormationType.LoopFull, false, 25.0);
              _loopSelections.Add(uuidObject, pMeshSelection);
            }
            pMeshSelection.AddEdge(objRef.GeometryComponentIndex.Index);
          }
          else if (null != _ringSelections)
          {
            MeshEdgeRingSelection pMeshSelection;
            if (false == _ringSelections.TryGetValue(uuidObject, out pMeshSelection))
            {
              MeshObject pMeshObject = objRef.Object() as MeshObject;
              if (pMeshObject == null)
                continue;

              pMeshSelection = new MeshEdgeRingSelection(pMeshObject, _type == EEdgeFormationType.RingFull);
              _ringSelections.Add(uuidObject, pMeshSelection);
            }
            pMeshSelection.AddEdge(objRef.GeometryComponentIndex.Index);
          }
        }
      }

      _activeSelections = new Dictionary<System.Guid, MeshEdgeFormationSelection>();
      if (null != _loopSelections)
      {
        foreach (var p in _loopSelections)
        {
          _activeSelections.Add(p.Key, p.Value);
        }
      }
      else if (null != _ringSelections)
      {
        foreach (var p in _ringSelections)
        {
          _activeSelections.Add(p.Key, p.Value);
        }
      }
      _processed = true;
    }

    void UnProcess()
    {
      _loopSelections = null;
      _ringSelections = null;
      _activeSelections = null;
      _processed = false;
    }

    public Dictionary<Guid, MeshEdgeFormationSelection> Selections
    {
      get
      {
        Process();
        return _activeSelections;
      }
    }

    public Dictionary<Guid, MeshNgonEdgeLoopSelection> LoopSelections
    {
      get
      {
        Process();
        // Null when Type is a ring type.
        return _loopSelections;
      }
    }

    public Dictionary<Guid, MeshEdgeRingSelection> RingSelections
    {
      get
      {
        Process();
        // Null when Type is a loop type.
        return _ringSelections;
      }
    }

    public List<Line> Lines
    {
      get
      {
        // Built fresh on every read by concatenating the segments of each object's selection.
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
