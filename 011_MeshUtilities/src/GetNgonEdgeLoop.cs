using System;
using System.Collections.Generic;
using Rhino;
using Rhino.Commands;
using Rhino.DocObjects;
using Rhino.Geometry;
using Rhino.Input;
using Rhino.Input.Custom;

namespace MeshUtilities
{
  /// <summary>
  /// Picks edges and returns every edge of the full ngon edge loop through each pick; with
  /// onlyNaked only edges with exactly one face are accepted. Ngon twin of GetEdgeLoop.
  /// </summary>
  class GetNgonEdgeLoop : GetObject
  {
    /// <summary>
    /// selectedObjects is appended to and never cleared. It only grows when the get returns Object;
    /// on cancel or any other result it is left untouched.
    /// </summary>
    public static GetResult Get(RhinoDoc doc, RunMode mode, List<ObjRef> selectedObjects, bool onlyNaked, double cornerAngleTolDeg)
    {
      GetResult rc;
      using (var go = new GetNgonEdgeLoop(onlyNaked))
      {
        // Existing selections survive post-selection. Preselection is off, so only edges picked
        // during this get count.
        go.DeselectAllBeforePostSelect = false;
        go.EnablePreSelect(false, false);
        // At least one pick is required; 0 as the maximum puts no upper limit on picks.
        rc = go.GetMultiple(1, 0);
        if (rc == GetResult.Object)
        {
          var selections = new Dictionary<Guid, MeshNgonEdgeLoopSelection>();
          foreach (ObjRef objRef in go.Objects())
          {
            // Only mesh topology edges are used; any other component in the pick list is ignored.
            if (objRef.GeometryComponentIndex.ComponentIndexType != ComponentIndexType.MeshTopologyEdge)
              continue;
            // There is one loop selection per object id, so several picks on the same mesh add
            // into one set.
            if (!selections.TryGetValue(objRef.ObjectId, out var selection))
            {
              // A pick on something that is not a MeshObject is skipped without caching, so a
              // later pick on the same id is checked again.
              if (!(objRef.Object() is MeshObject meshObject))
                continue;
              selection = new MeshNgonEdgeLoopSelection(meshObject, true, onlyNaked, cornerAngleTolDeg);
              selections.Add(objRef.ObjectId, selection);
            }
            selection.AddEdge(objRef.GeometryComponentIndex.Index);
          }

          foreach (var p in selections)
          {
            foreach (ComponentIndex ci in p.Value.ComponentIndices)
            {
              // Each component needs its own ObjRef, because SetSelectionComponent changes the
              // reference it is called on.
              var obj = new ObjRef(p.Key);
              obj.SetSelectionComponent(ci);
              selectedObjects.Add(obj);
            }
          }
        }
      }
      return rc;
    }

    readonly bool _onlyNaked;

    GetNgonEdgeLoop(bool onlyNaked)
    {
      SetCommandPrompt("Select edges from loops");
      GeometryFilter = ObjectType.MeshEdge;
      SubObjectSelect = true;
      _onlyNaked = onlyNaked;
    }

    /// <summary>
    /// The naked-only rule is added on top of the base filter, never in place of it.
    /// </summary>
    public override bool CustomGeometryFilter(RhinoObject rhObject, GeometryBase geometry, ComponentIndex componentIndex)
    {
      bool rc = base.CustomGeometryFilter(rhObject, geometry, componentIndex);
      if (rc && _onlyNaked && rhObject is MeshObject meshObject)
      {
        var mesh = meshObject.MeshGeometry;
        // The index is range-checked before GetConnectedFaces. An out-of-range index leaves rc as
        // the base filter set it. An edge counts as naked only with exactly one connected face.
        if (componentIndex.Index >= 0 && componentIndex.Index < mesh.TopologyEdges.Count && mesh.TopologyEdges.GetConnectedFaces(componentIndex.Index).Length != 1)
          rc = false;
      }
      return rc;
    }
  }
}
