/*
 * Inserts a new edge loop into a mesh, parallel to a chosen ngon edge loop or edge ring.
 * RunCommand first calls SelectLoopOrRing. That method tries to read preselected topology edges on
 * one mesh as a loop or a ring, and otherwise asks the user to pick one with GetEdgeFormation.
 * RunCommand then highlights those edges and uses InsertEdgeGetMeshEdgePoint to pick a point on
 * one of the edges that cross the formation, previewing the result as the cursor moves. The
 * distance from the formation's vertex to that point, either absolute or as a fraction of the edge
 * length, goes to Utilities.InsertEdges. The result may then be snapped with Utilities.RetopoSnap,
 * is checked for validity, and replaces the original object. InsertEdgeCommandSettings keeps the
 * chosen options from one run to the next.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using Rhino;
using Rhino.Commands;
using Rhino.Display;
using Rhino.Geometry;
using Rhino.Input;
using Rhino.Input.Custom;

namespace MeshUtilities
{
  /// <summary>
  /// Point getter restricted to mesh edges. As the cursor moves it finds which ring side holds the
  /// closest edge, measures the offset along that edge and draws the chain lines of the new edge.
  /// </summary>
  class InsertEdgeGetMeshEdgePoint : GetMeshEdgePoint
  {
    /// <summary>
    /// Supplies the ring sides, the mesh and the chain lines used for the preview.
    /// </summary>
    private IEdgeFormation _edgeFormation;
  
    /// <summary>
    /// Only the formation is kept; the preview reads BothSides and ProportionalOffset from the
    /// properties, which RunCommand sets before each Get.
    /// </summary>
    public InsertEdgeGetMeshEdgePoint(IEdgeFormation edgeFormation, bool bothSides, bool proportionalOffset)
      : base()
    {
      this._edgeFormation = edgeFormation;
    }

    protected override void OnDynamicDraw(GetPointDrawEventArgs e)
    {
      if (ClosestPoint.IsValid)
      {
        // edgeRingIndex receives the topology vertex where the closest edge meets the formation,
        // and selectedEdgeRing receives the side index; both stay -1 when no side holds the edge.
        int edgeRingIndex = -1;
        int selectedEdgeRing = -1;
        for (int i = 0; i < _edgeFormation.EdgeRingCount; i++)
        {
          // The first side that holds the edge wins, and the search stops there.
          if (_edgeFormation.IsEdgeRingEdgeIndex(i, ClosestEdgeIndex, ref edgeRingIndex))
          {
            selectedEdgeRing = i;
            break;
          }
        }
              
        // Offset is the straight distance from the formation's vertex to the cursor point on the
        // ring edge.
        double distance = ClosestPoint.DistanceTo(Utilities.TopVertexPoint(_edgeFormation.Mesh, edgeRingIndex));

        // Proportional mode turns the offset into a fraction of the edge length, e.g. 0.5 along an
        // edge of length 2 gives 0.25.
        if (ProportionalOffset)
        {
          double dist = _edgeFormation.Mesh.TopologyEdges.EdgeLine(ClosestEdgeIndex).Length;
          distance = distance / dist;
        }

        for (int i = 0; i < _edgeFormation.EdgeRingCount; i++)
        {
          // With BothSides off, only the side under the cursor is previewed.
          if (BothSides || i == selectedEdgeRing)
          {
            foreach (Line chainLine in _edgeFormation.EdgeRingChainLines(i, ProportionalOffset, distance, edgeRingIndex))
            {
              e.Display.DrawLine(chainLine, Rhino.ApplicationSettings.AppearanceSettings.DefaultObjectColor);
            }
          }
        }

        e.Display.DrawPoint(ClosestPoint, Rhino.ApplicationSettings.AppearanceSettings.DefaultObjectColor);
      }
    }

    /// <summary>
    /// Set by RunCommand before each Get so the preview matches the current option.
    /// </summary>
    public bool BothSides
    {
      get;
      internal set;
    }

    public bool ProportionalOffset
    {
      get;
      internal set;
    }
  
  }


  /// <summary>
  /// Holds the InsertEdge options for the life of the process, so each run starts with the choices
  /// of the previous one.
  /// </summary>
  class InsertEdgeCommandSettings
  {
    private static InsertEdgeCommandSettings _instance = null;

    private bool _bothSides = false;
    private bool _proportional = false;
    /// <summary>
    /// A new session starts with full-loop selection and single-sided, absolute offsets.
    /// </summary>
    private EEdgeFormationType _formationType = EEdgeFormationType.LoopFull;

    private InsertEdgeCommandSettings()
    { }

    /// <summary>
    /// Created on first access and then reused.
    /// </summary>
    public static InsertEdgeCommandSettings Instance
    {
      get
      {
        if (_instance == null)
        {
          _instance = new InsertEdgeCommandSettings();
        }

        return _instance;
      }
    }

    public bool BothSides
    {
      get
      {
        return _bothSides;
      }
      set
      {
        _bothSides = value;
      }
    }

    public bool Proportional
    {
      get
      {
        return _proportional;
      }
      set
      {
        _proportional = value;
      }
    }

    public EEdgeFormationType FormationType
    {
      get
      {
        return _formationType;
      }
      set
      {
        _formationType = value;
      }
    }
  }

  /// <summary>
  /// Command that inserts an edge loop next to a selected loop or ring, offset by a picked
  /// distance.
  /// </summary>
  public class InsertEdgeCommand : Command
  {
    private static InsertEdgeCommand _instance;
    /// <summary>
    /// Records the most recently constructed instance for the static Instance property.
    /// </summary>
    public InsertEdgeCommand()
    {
      _instance = this;
    }

    ///<summary>The only instance of the InsertEdgeCommand command.</summary>
    public static InsertEdgeCommand Instance
    {
      get { return _instance; }
    }

    public override string EnglishName
    {
      get { return MeshUtilitiesPlugIn.CommandNamePrefix + "InsertEdge"; }
    }

    /// <summary>
    /// On Success, rhinoObject is set and exactly one of edgeLoop or edgeRing is non-null. Cancel
    /// comes from the user aborting, Nothing from an unknown formation type, and Failure when no
    /// formation could be found.
    /// </summary>
    private Result SelectLoopOrRing(RhinoDoc doc, out Rhino.DocObjects.RhinoObject rhinoObject, out NgonEdgeLoop edgeLoop, out EdgeRing edgeRing)
    {
      edgeLoop = null;
      edgeRing = null;
      rhinoObject = null;

      List<Rhino.DocObjects.ObjRef> selection = new List<Rhino.DocObjects.ObjRef>();

      // Collects every preselected topology edge on every mesh in the document, one ObjRef per
      // edge.
      foreach (Rhino.DocObjects.MeshObject meshObject in doc.Objects.GetObjectsByType<Rhino.DocObjects.MeshObject>())
      {
        if (meshObject != null && meshObject.MeshGeometry != null)
        {
          Rhino.Geometry.ComponentIndex[] componentIndices = meshObject.GetSelectedSubObjects();

          if (componentIndices != null)
          {
            foreach (ComponentIndex ci in componentIndices)
            {
              if (ci.ComponentIndexType == ComponentIndexType.MeshTopologyEdge)
              {
                Rhino.DocObjects.ObjRef objRef = new Rhino.DocObjects.ObjRef(meshObject);
                objRef.SetSelectionComponent(ci);
                selection.Add(objRef);
              }
            }
          }
        }
      }

      MeshSubObjectSelection meshSelection = new MeshSubObjectSelection(selection, ComponentIndexType.MeshTopologyEdge);

      // Preselection is used only when all selected edges lie on a single mesh; otherwise the
      // interactive pick below runs.
      if (meshSelection.ObjectComponenIndices.Count == 1)
      {
        foreach (KeyValuePair<Guid, List<ComponentIndex>> selectionPair in meshSelection.ObjectComponenIndices)
        {
          Rhino.DocObjects.MeshObject meshObject = doc.Objects.Find(selectionPair.Key) as Rhino.DocObjects.MeshObject;
          if (meshObject != null && meshObject.MeshGeometry != null)
          {            
            List<int> edgeIndices = new List<int>();

            MeshNgonEdgeLoopSelection selectionNgonLoop = new MeshNgonEdgeLoopSelection(meshObject, false, false, 25);

            MeshEdgeRingSelection selectionRing = new MeshEdgeRingSelection(meshObject, false);

            // Each edge is fed to both the loop builder and the ring builder, so either reading
            // can be tested.
            foreach (var cvar in selectionPair.Value)
            {
              selectionNgonLoop.AddEdge(cvar.Index);
              selectionRing.AddEdge(cvar.Index);
              edgeIndices.Add(cvar.Index);
            }

            // The loop reading is tried first and the ring reading only when it fails.
            if (selectionNgonLoop.EdgeLoops.Count == 1)
            {
              List<int> edgeIndicesLoop = new List<int>(edgeIndices);

              // Complete works on a copy. The selection is accepted only if the copy keeps its
              // size, meaning no edges were added to it.
              if (selectionNgonLoop.EdgeLoops[0].Complete(edgeIndicesLoop))
              {
                if (edgeIndicesLoop.Count == edgeIndices.Count)
                {
                  edgeLoop = selectionNgonLoop.EdgeLoops[0].SubLoop(edgeIndicesLoop);
                  rhinoObject = meshObject;
                  return Result.Success;
                }
              }
            }

            if (selectionRing.EdgeRings.Count == 1)
            {
              List<int> edgeIndicesRing = new List<int>(edgeIndices);
              if (selectionRing.EdgeRings[0].Complete(edgeIndicesRing))
              {
                if (edgeIndicesRing.Count == edgeIndices.Count)
                {
                  edgeRing = selectionRing.EdgeRings[0].SubRing(edgeIndicesRing);
                  rhinoObject = meshObject;
                  return Result.Success;
                }
              }
            }            
          }
        }
      }

      // Interactive fallback, which starts from the formation type stored in the settings.
      EEdgeFormationType formationType = InsertEdgeCommandSettings.Instance.FormationType;

      // get edge selection, loop or ring edge(s) from mesh
      using (GetEdgeFormation go = new GetEdgeFormation(doc, ""))
      {
        // Preselected objects are not used by this getter.
        go.EnablePreSelect(false, true);
        go.DeselectAllBeforePostSelect = true;
        go.EnableUnselectObjectsOnExit(false);

        // create toggle options for edge selection
        OptionToggle typeToggle = new OptionToggle(formationType == EEdgeFormationType.LoopFull || formationType == EEdgeFormationType.LoopRange, "Ring", "Loop");
        go.AddOptionToggle("Type", ref typeToggle);
        OptionToggle modeToggle = new OptionToggle(formationType == EEdgeFormationType.LoopFull || formationType == EEdgeFormationType.RingFull, "Range", "Full");
        go.AddOptionToggle("Mode", ref modeToggle);

        // Repeats after each option change so that the getter's type and prompt follow the new
        // formation type.
        while (true)
        {
          go.Type = formationType;
          doc.Views.Redraw();

          if (formationType == EEdgeFormationType.LoopFull)
          {
            go.SetCommandPrompt("Select edge from loop");
          }
          else if (formationType == EEdgeFormationType.LoopRange)
          {
            go.SetCommandPrompt("Select edges from both ends in loop range");
          }
          else if (formationType == EEdgeFormationType.RingFull)
          {
            go.SetCommandPrompt("Select edge from ring");
          }
          else if (formationType == EEdgeFormationType.RingRange)
          {
            go.SetCommandPrompt("Select edges from both ends in ring range");
          }
          else
          {
            return Result.Nothing;
          }

          // Needs at least one edge; 0 sets no upper limit.
          GetResult res = go.GetMultiple(1, 0);
          // On later passes, edges picked before an option change are kept rather than cleared.
          go.EnablePreSelect(false, true);
          go.EnableClearObjectsOnEntry(false);
          go.DeselectAllBeforePostSelect = false;
          
          // handle options result
          if (res == GetResult.Option)
          {
            // Combines both toggles, e.g. Type=Ring and Mode=Range gives RingRange, and stores the
            // result for later runs.
            if (typeToggle.CurrentValue)
              formationType = modeToggle.CurrentValue ? EEdgeFormationType.LoopFull : EEdgeFormationType.LoopRange;
            else
              formationType = modeToggle.CurrentValue ? EEdgeFormationType.RingFull : EEdgeFormationType.RingRange;

            InsertEdgeCommandSettings.Instance.FormationType = formationType;

            continue;
          }
          else if (res != GetResult.Object)
          {
            return Result.Cancel;
          }

          break;
        }

        // The first formation whose object is still in the document is returned; the rest are
        // ignored.
        if (go.Selections != null)
        {
          foreach (KeyValuePair<Guid, MeshEdgeFormationSelection> obj in go.Selections)
          {
            foreach (IEdgeFormation edgeFormationL2 in obj.Value.EdgeFormations)
            {
              rhinoObject = doc.Objects.Find(obj.Key);

              if (rhinoObject != null)
              {
                if (edgeFormationL2 is NgonEdgeLoop)
                {
                  edgeLoop = edgeFormationL2 as NgonEdgeLoop;
                  return Result.Success;
                }
                else if (edgeFormationL2 is EdgeRing)
                {
                  edgeRing = edgeFormationL2 as EdgeRing;
                  return Result.Success;
                }
              }
            }
          }
        }
      }

      return Result.Failure;
    }

    protected override Result RunCommand(RhinoDoc doc, RunMode mode)
    {
      // Stops at once if the license check fails.
      if (!ELBETOLicenseCheck.CheckLicense())
      {
        return Result.Failure;
      }

      Rhino.DocObjects.RhinoObject rhinoObject;
      NgonEdgeLoop edgeLoop;
      EdgeRing edgeRing;
      Result getEdgeResult = SelectLoopOrRing(doc, out rhinoObject, out edgeLoop, out edgeRing);

      if (getEdgeResult != Result.Success)
      {
        return getEdgeResult;
      }

      // SelectLoopOrRing sets only one of the two, so the loop-first order only decides which one
      // is used.
      IEdgeFormation edgeFormation = null;

      if (edgeLoop != null)
      {
        edgeFormation = edgeLoop;
      }
      else if (edgeRing != null)
      {
        edgeFormation = edgeRing;
      }

      // Replaces the selection with the formation's edges as sub-object selection, so the user
      // sees them while picking the position.
      doc.Objects.UnselectAll();

      if (edgeFormation != null)
      {
        foreach (int ei in edgeFormation.EdgeIndices)
        {
          Rhino.DocObjects.ObjRef or = new Rhino.DocObjects.ObjRef(rhinoObject.Id);
          rhinoObject.SelectSubObject(new ComponentIndex(ComponentIndexType.MeshTopologyEdge, ei), true, true);
        }
      }

      rhinoObject.Document.Views.Redraw();


      // These stay Unset and -1 unless a point is picked.
      Point3d pt = Point3d.Unset;
      int ei2 = -1;

      // Toggles start from the stored InsertEdge settings and RetopoSettings.
      OptionToggle sideToggle = new OptionToggle(InsertEdgeCommandSettings.Instance.BothSides, "No", "Yes");
      OptionToggle propToggle = new OptionToggle(InsertEdgeCommandSettings.Instance.Proportional, "Absolute", "Proportional");
      OptionToggle geomSnapToggle = new OptionToggle(RetopoSettings.Instance.RetopoSnapEnabled, "Off", "On");
      OptionDouble offsetDouble = new OptionDouble(RetopoSettings.Instance.RetopoOffset);
      
      using (InsertEdgeGetMeshEdgePoint gm = new InsertEdgeGetMeshEdgePoint(edgeFormation, sideToggle.CurrentValue, propToggle.CurrentValue))
      {
        gm.SetCommandPrompt("Edge positioning. Select point");
        // Picking is limited to ring edges, so the point lies on an edge that crosses the
        // formation.
        gm.EdgeIndices = edgeFormation.RingEdgeIndices;
        gm.Mesh = edgeFormation.Mesh;
        // false keeps picks on the mesh itself.
        gm.Constrain(edgeFormation.Mesh, false);

        GetResult res = GetResult.Option;

        // Options are rebuilt on every pass because which ones appear depends on the current
        // state. BothSides appears only when there is more than one ring side, and the retopo
        // options only when snapping is on.
        while (res == GetResult.Option)
        {
          // -1 can never equal a chosen option's index, so absent options never match below.
          int geomSnapOption = -1, offsetDoubleOption = -1, selectRetopoOption = -1, bothSideOption = -1;
          gm.ClearCommandOptions();

          bothSideOption = -1;
          if (edgeFormation.EdgeRingCount > 1)
          {
            bothSideOption = gm.AddOptionToggle("BothSides", ref sideToggle);
          }

          int offsetOption = gm.AddOptionToggle("OffsetMode", ref propToggle);
          
          geomSnapOption = gm.AddOptionToggle("RetopoSnap", ref geomSnapToggle);

          if (geomSnapToggle.CurrentValue)
          {
            offsetDoubleOption = gm.AddOptionDouble("RetopoOffset", ref offsetDouble);
            selectRetopoOption = gm.AddOption("RetopoObjects");
          }
          
          gm.BothSides = sideToggle.CurrentValue;
          gm.ProportionalOffset = propToggle.CurrentValue;

          res = gm.Get();
          
          // Rhino has already updated the toggle and double values through ref; these branches
          // only persist them to the settings.
          if (res == GetResult.Option && geomSnapOption == gm.Option().Index)
          {
            RetopoSettings.Instance.RetopoSnapEnabled = geomSnapToggle.CurrentValue;
          }
          else if (res == GetResult.Option && offsetDoubleOption == gm.Option().Index)
          {
            RetopoSettings.Instance.RetopoOffset = offsetDouble.CurrentValue;
          }
          else if (res == GetResult.Option && selectRetopoOption == gm.Option().Index)
          {
            RetopoSettings.SelectRetopoObjects(doc, mode, false, true);
          }
          else if (res == GetResult.Option && bothSideOption == gm.Option().Index)
          {
            InsertEdgeCommandSettings.Instance.BothSides = sideToggle.CurrentValue;
          }
          else if (res == GetResult.Option && offsetOption == gm.Option().Index)
          {
            InsertEdgeCommandSettings.Instance.Proportional = propToggle.CurrentValue;
          }
        }

        if (res == GetResult.Point)
        {
          // Snaps the picked point to the closest allowed edge and returns that edge's index in
          // ei2.
          pt = gm.CalculateClosestPoint(gm.Point(), ref ei2);

          // store selected ret setting
          RetopoSettings.Instance.RetopoSnapEnabled = geomSnapToggle.CurrentValue;
        }
        else if (res == GetResult.Cancel)
        {
          return Result.Cancel;
        }
        else
        {
          return Result.Nothing;
        }
      }

      if (ei2 == -1 || pt == Point3d.Unset)
      {
        RhinoApp.WriteLine("Error: invalid result from edge positioning");
        return Result.Nothing;
      }

      // Finds which side holds the picked edge, checking side 0 and then side 1. edgeRingIndex
      // gets the formation vertex at which that edge starts.
      int edgeRingIndex = -1;
      bool side0 = edgeFormation.IsEdgeRingEdgeIndex(0, ei2, ref edgeRingIndex);
      bool side1 = false;
      if (!side0)
      {
        side1 = edgeFormation.IsEdgeRingEdgeIndex(1, ei2, ref edgeRingIndex);
      }
      double distance = pt.DistanceTo(Utilities.TopVertexPoint(edgeFormation.Mesh, edgeRingIndex));

      Line line = edgeFormation.Mesh.TopologyEdges.EdgeLine(ei2);
      double edgeLength = line.Length;

      if (!side0 && !side1)
      {
        RhinoApp.WriteLine("Error: problem measuring distance along closest edge");
        return Result.Nothing;
      }

      // For example, a point 1.5 from the vertex on an edge of length 6 gives 0.25 when
      // proportional and 1.5 when absolute.
      double distOffset = propToggle.CurrentValue ? distance / edgeLength : distance;

      // Reference comparison tells which kind of formation was selected.
      if (edgeFormation == edgeLoop)
      {
        // BothSides inserts on both sides of the loop; otherwise only on the side that was picked.
        if (sideToggle.CurrentValue)
        {
          side0 = true;
          side1 = true;
        }

        Mesh newMesh;
        HashSet<int> affectedFaceIndices;

        // The new mesh is built separately; the document keeps the original until Replace
        // succeeds.
        if (!Utilities.InsertEdges(edgeLoop, side0, side1, distOffset, propToggle.CurrentValue, out newMesh, out affectedFaceIndices))
        {
          RhinoApp.WriteLine("Error: InsertEdges failed");
          return Result.Nothing;
        }

        // Retopo objects whose ids no longer resolve, or that have no geometry, are skipped. The
        // affected faces are snapped to the remaining objects with the stored offset.
        if (RetopoSettings.Instance.RetopoSnapEnabled)
        {
          List<GeometryBase> retopoObjects = new List<GeometryBase>();
          foreach (Guid reObj in RetopoSettings.Instance.RetopoObjectIds)
          {
            Rhino.DocObjects.RhinoObject ro = doc.Objects.FindId(reObj);

            if (ro != null)
            {
              GeometryBase go = ro.Geometry;

              if (go != null)
              {
                retopoObjects.Add(go);
              }
            }
          }

          double roOffset = RetopoSettings.Instance.RetopoOffset;
          string rpMsg;
          if (!Utilities.RetopoSnap(newMesh, affectedFaceIndices, retopoObjects, roOffset, out rpMsg))
          {
            RhinoApp.WriteLine("Retopo snap failed: {0}", rpMsg);
            return Result.Nothing;
          }
        }
        
        string newMsg;
        // An invalid result is reported and the document is left unchanged.
        if (!newMesh.IsValidWithLog(out newMsg))
        {
          RhinoApp.WriteLine("InsertEdges created invalid mesh: {0}", newMsg);
          return Result.Nothing;
        }

        // Replace keeps the object's id and swaps in the new geometry.
        if (!doc.Objects.Replace(rhinoObject.Id, newMesh))
        {
          RhinoApp.WriteLine("Error: doc.Objects.Replace failed");
          return Result.Nothing;
        }
      }
      else if (edgeFormation == edgeRing)
      {
        // A ring has no side choice, so only the offset and its mode are passed.
        Mesh newMesh;
        HashSet<int> affectedFaceIndices;

        if (!Utilities.InsertEdges(edgeRing, distOffset, propToggle.CurrentValue, out newMesh, out affectedFaceIndices))
        {
          RhinoApp.WriteLine("Error: InsertEdges failed");
          return Result.Nothing;
        }

        if (RetopoSettings.Instance.RetopoSnapEnabled)
        {
          List<GeometryBase> retopoObjects = new List<GeometryBase>();
          foreach (Guid reObj in RetopoSettings.Instance.RetopoObjectIds)
          {
            Rhino.DocObjects.RhinoObject ro = doc.Objects.FindId(reObj);

            if (ro != null)
            {
              GeometryBase go = ro.Geometry;

              if (go != null)
              {
                retopoObjects.Add(go);
              }
            }
          }

          double roOffset = RetopoSettings.Instance.RetopoOffset;
          string rpMsg;
          if (!Utilities.RetopoSnap(newMesh, affectedFaceIndices, retopoObjects, roOffset, out rpMsg))
          {
            RhinoApp.WriteLine("Retopo snap failed: {0}", rpMsg);
            return Result.Nothing;
          }
        }

        string newMsg;
        if (!newMesh.IsValidWithLog(out newMsg))
        {
          RhinoApp.WriteLine("InsertEdges created invalid mesh: {0}", newMsg);
          return Result.Nothing;
        }

        if (!doc.Objects.Replace(rhinoObject.Id, newMesh))
        {
          RhinoApp.WriteLine("Error: doc.Objects.Replace failed");
          return Result.Nothing;
        }
      }
      else
      {
        RhinoApp.WriteLine("Error: Unknown edge formation");
        return Result.Nothing;
      }

      // Success is reached only after the new mesh has replaced the old one in the document.
      return Result.Success;
    }
  }
}
