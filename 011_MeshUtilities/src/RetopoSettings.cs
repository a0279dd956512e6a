using System;
using System.Collections.Generic;
using Rhino;
using Rhino.Commands;
using Rhino.DocObjects;
using Rhino.Input;
using Rhino.Input.Custom;

namespace MeshUtilities
{
  /// <summary>
  /// Retopology snap state shared by the commands for the session: the reference objects new
  /// vertices snap to, whether snapping is on, and the offset kept from the reference surface.
  /// </summary>
  class RetopoSettings
  {
    static RetopoSettings _instance;
    public static RetopoSettings Instance => _instance ?? (_instance = new RetopoSettings());

    public List<Guid> RetopoObjectIds { get; } = new List<Guid>();
    public bool RetopoSnapEnabled { get; set; }
    public double RetopoOffset { get; set; }

    /// <summary>
    /// Lets the user pick the mesh, brep or surface objects to snap to and stores their ids.
    /// Called with pre-selection from RetopoSelect, and from option handlers inside other commands
    /// with the picked objects unselected on exit so they don't join the command's selection.
    /// </summary>
    public static Result SelectRetopoObjects(RhinoDoc doc, RunMode mode, bool enablePreSelect, bool unselectOnExit)
    {
      using (var go = new GetObject())
      {
        go.SetCommandPrompt("Select retopo reference objects");
        go.GeometryFilter = ObjectType.Mesh | ObjectType.Brep | ObjectType.Surface;
        go.EnablePreSelect(enablePreSelect, true);
        go.EnableUnselectObjectsOnExit(unselectOnExit);
        var rc = go.GetMultiple(1, 0);
        if (rc != GetResult.Object)
          return rc == GetResult.Cancel ? Result.Cancel : Result.Nothing;

        Instance.RetopoObjectIds.Clear();
        foreach (var objRef in go.Objects())
          Instance.RetopoObjectIds.Add(objRef.ObjectId);
        RhinoApp.WriteLine("{0} retopo object(s) selected", Instance.RetopoObjectIds.Count);
      }
      return Result.Success;
    }
  }
}
