/*
 * Extrudes selected mesh faces and edges. The user picks faces, ngons or topology edges directly,
 * or an edge loop through the EdgeLoop option. An ExtrudeGetPoint session then sets the distance
 * from two clicked points or a typed number, while the Basis and Direction options update the live
 * preview. Each source object is replaced in place by its extruded mesh, and objects whose result
 * is missing, invalid or not replaceable are counted and reported. With FullVersion false, every
 * selected object is instead moved by a fixed 0.5 along Z with UVN off.
 */
using System;
using Rhino;
using Rhino.Commands;
using Rhino.DocObjects;
using Rhino.Geometry;
using Rhino.Input;
using Rhino.Input.Custom;
using System.Collections.Generic;
using System.Linq;
using Rhino.Display;

namespace MeshUtilities
{
  public class ExtrudeCommand : Command
  {
    private static ExtrudeCommand _instance;
    public ExtrudeCommand()
    {
      _instance = this;
    }

    ///<summary>The only instance of the ExtrudeCommand command.</summary>
    public static ExtrudeCommand Instance
    {
      get { return _instance; }
    }

    public override string EnglishName
    {
      get { return MeshUtilitiesPlugIn.CommandNamePrefix + "Extrude"; }
    }

    protected override Result RunCommand(RhinoDoc doc, RunMode mode)
    {
      if (!ELBETOLicenseCheck.CheckLicense())
        return Result.Cancel;

      MeshSubObjectSelection selection = null;
      using (var go = new GetObject())
      {
        go.SetCommandPrompt("Select faces and edges to extrude");
        go.GeometryFilter = ObjectType.MeshFace | ObjectType.MeshEdge;
        go.SubObjectSelect = true;
        int edgeLoop = go.AddOption("EdgeLoop");
        // At least one component must be picked, with no upper limit.
        GetResult rc = go.GetMultiple(1, 0);
        if (rc == GetResult.Option && edgeLoop == go.Option().Index)
        {
          var objRefs = new List<ObjRef>();
          // The EdgeLoop option replaces the pick with an edge loop stored as topology edges, and
          // cancelling it ends the command.
          rc = GetNgonEdgeLoop.Get(doc, mode, objRefs, false, 25.0);
          if (rc == GetResult.Object)
            selection = new MeshSubObjectSelection(objRefs, ComponentIndexType.MeshTopologyEdge);
          else
            return Result.Cancel;
        }
        else if (rc == GetResult.Object)
          selection = new MeshSubObjectSelection(go.Objects(), new[] { ComponentIndexType.MeshTopologyEdge, ComponentIndexType.MeshFace, ComponentIndexType.MeshNgon });
        else
          return Result.Cancel;
        doc.Objects.UnselectAll();
      }

      if (FullVersion)
      {
        // The list order must match the ExtrudeDirection values, because the chosen list index is
        // cast straight to the enum.
        var directions = new List<string>(new[]
         { ExtrudeDirection.Free.ToString(), ExtrudeDirection.X.ToString(), ExtrudeDirection.Y.ToString(), ExtrudeDirection.Z.ToString() });

        Dictionary<Guid, Mesh> meshes = new Dictionary<Guid, Mesh>();
        var basis = new OptionToggle(ExtrudeCommandSettings.Instance.UvnMode, "WCS", "UVN");

        using (var gp = new ExtrudeGetPoint(doc, selection, ExtrudeCommandSettings.Instance.Direction, basis.CurrentValue))
        {
          while (true)
          {
            gp.ClearCommandOptions();
            // The prompt changes once the first reference point exists.
            if (gp.StartPoint.IsValid)
              gp.SetCommandPrompt("Select second reference point are give extrude amount");
            else
              gp.SetCommandPrompt("Select first reference point are give extrude amount");

            gp.AddOptionToggle("Basis", ref basis);
            var directionListIndex = gp.AddOptionList("Direction", directions, (int)ExtrudeCommandSettings.Instance.Direction);

            // A typed number ends input as the extrusion distance, and zero is not accepted.
            gp.AcceptNumber(true, false);
            var rc = gp.Get();
            if (rc == GetResult.Option)
            {
              // Only two options exist, so any option that is not Direction is the Basis toggle.
              if (gp.OptionIndex() == directionListIndex)
              {
                var extrudeIndex = gp.Option().CurrentListOptionIndex;
                gp.Direction = (ExtrudeDirection)extrudeIndex;
                ExtrudeCommandSettings.Instance.Direction = (ExtrudeDirection)extrudeIndex;
              }
              else
              {
                gp.UvnMode = basis.CurrentValue;
                ExtrudeCommandSettings.Instance.UvnMode = basis.CurrentValue;
              }
            }
            else if (rc == GetResult.Point)
            {
              // The first click sets the start point, and the second ends input, leaving the
              // mouse-driven transform to hold the distance.
              if (gp.StartPoint.IsValid)
                break;
              else
                gp.StartPoint = gp.Point();
            }
            else if (rc == GetResult.Number)
            {
              break;
            }
            else if (rc == GetResult.Cancel)
              return Result.Cancel;
            else
              return Result.Failure;
          }
          // Meshes are collected while the getter still exists, because a typed distance is read
          // from its result.
          meshes = gp.ExtrudedMeshes();
        }

        // The count starts with the selected objects that got no mesh back.
        int failCount = selection.ObjectComponenIndices.Count - meshes.Count;
        foreach (var meshItem in meshes)
        {
          string msg;
          if (null == meshItem.Value || !meshItem.Value.IsValidWithLog(out msg))
            ++failCount;
          else
          {
            // Replace keeps the object id, so the extruded mesh takes the source object's place.
            if (!doc.Objects.Replace(meshItem.Key, meshItem.Value))
              ++failCount;
          }
        }
        if (0 < failCount)
          RhinoApp.WriteLine("Failed extrude on {0} object(s)", failCount);
      }
      else
      {
        int failCount = 0;
        foreach (var selectedItem in selection.ObjectComponenIndices)
        {
          var id = selectedItem.Key;
          var subObjectComponentIndices = selectedItem.Value;

          var meshObject = doc.Objects.FindId(id) as MeshObject;
          if (null == meshObject)
            continue;

          Mesh newMesh;
          var extruder = new MeshExtruder(meshObject.MeshGeometry, subObjectComponentIndices);
          extruder.Transform = Transform.Translation(0, 0, 0.5);
          extruder.UVN = false;
          extruder.ExtrudedMesh(out newMesh);
          if (null != newMesh)
          {
            string msg;
            if (!newMesh.IsValidWithLog(out msg))
              failCount++;
            else
            {
              if (!doc.Objects.Replace(id, newMesh))
                failCount++;
            }
          }
          else
            failCount++;
        }
        if (0 < failCount)
          RhinoApp.WriteLine("Failed extrude on {0} object(s)", failCount);
      }
      // Success is returned even when some objects failed; those failures are only reported.
      return Result.Success;
    }

    public static bool FullVersion = true;
  }
}
