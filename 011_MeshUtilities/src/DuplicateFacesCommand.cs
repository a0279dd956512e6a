using System;
using System.Collections.Generic;
using Rhino;
using Rhino.Commands;
using Rhino.Geometry;
using Rhino.Input;
using Rhino.DocObjects;

namespace MeshUtilities
{
  [System.Runtime.InteropServices.Guid("02e8a250-e761-4f1a-9c6e-f92dc9279886")]
  public class DuplicateFacesCommand : Command
  {
    public DuplicateFacesCommand()
    {
      // Rhino only creates one instance of each command class defined in a plug-in, so it is 
      // safe to store a refence in a static property.
      Instance = this;
    }

    ///<summary>The only instance of this command.</summary>
    public static DuplicateFacesCommand Instance
    {
      get; private set;
    }

    ///<returns>The command name as it appears on the Rhino command line.</returns>
    public override string EnglishName
    {
      get { return MeshUtilitiesPlugIn.CommandNamePrefix + "DuplicateFaces"; }
    }

    protected override Result RunCommand(RhinoDoc doc, RunMode mode)
    {
      if (!ELBETOLicenseCheck.CheckLicense())
        return Result.Cancel;

      // Select Faces
      MeshSubObjectSelection meshSubObjectSelection = null;
      var rc = Utilities.GetMeshFaces(doc, mode, "Select faces to duplicate", ref meshSubObjectSelection, true, false);
      if (rc != GetResult.Object)
        return Result.Cancel;

      // Collects valid face indices per source object. An object with no valid face never gets an
      // entry.
      var meshOfFaces = new Dictionary<Guid, List<int>>();
      foreach (var meshSelection in meshSubObjectSelection.ObjectComponenIndices)
      {
        var objId = meshSelection.Key;
        var indices = meshSelection.Value;

        if (Guid.Empty == objId)
          continue;

        var obj = doc.Objects.FindId(objId) as MeshObject;
        if (null == obj)
          continue;

        var mesh = obj.MeshGeometry;
        if (null == mesh)
          continue;

        foreach (ComponentIndex ci in indices)
        {
          // Make sure the component type is face
          if (ci.ComponentIndexType != ComponentIndexType.MeshFace)
            continue;
          // Verify the index is valid
          if (ci.Index < 0 || ci.Index >= mesh.Faces.Count)
            continue;

          List<int> faceIndices;
          if (!meshOfFaces.TryGetValue(objId, out faceIndices))
          {
            faceIndices = new List<int>();
            meshOfFaces[objId] = faceIndices;
          }
          faceIndices.Add(ci.Index);
        }
      }

      // Create Mesh of selection
      Dictionary<Guid, Mesh> subMeshes = new Dictionary<Guid, Mesh>();
      // Each object is looked up again by id. An empty or invalid sub mesh is dropped, so no
      // object is added for it.
      foreach (var mesSel in meshOfFaces)
      {
        var indices = mesSel.Value;
        if (indices == null || indices.Count <= 0)
          continue;
        var obj = doc.Objects.FindId(mesSel.Key) as MeshObject;
        if (null == obj)
          continue;
        var mesh = obj.MeshGeometry;

        Mesh meshOfSelection = new Mesh();
        Utilities.CreateSubMesh(mesh, meshOfSelection, indices);
        if (meshOfSelection.IsValid)
          subMeshes[mesSel.Key] = meshOfSelection;
      }

      foreach (var subMesh in subMeshes)
      {
        // Every copy is selected as it is added. The command returns Success even when nothing was
        // copied.
        var meshObjId = doc.Objects.AddMesh(subMesh.Value);
        doc.Objects.Select(meshObjId, true, true, true);
      }

      doc.Views.Redraw();

      return Result.Success;
    }
  }
}
