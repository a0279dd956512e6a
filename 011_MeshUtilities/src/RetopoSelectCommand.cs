/*
 * Registers a Rhino command that checks the license, runs the retopo object selection, and turns
 * on retopo snapping only when that selection succeeds.
 */
using Rhino;
using Rhino.Commands;
using Rhino.DocObjects;
using Rhino.Geometry;
using Rhino.Input.Custom;
using Rhino.Collections;

namespace MeshUtilities
{
  public class RetopoSelectCommand : Command
  {
    static RetopoSelectCommand _instance;

    public RetopoSelectCommand()
    {
      // The static Instance always returns the most recently constructed command object.
      _instance = this;
    }

    ///<summary>The only instance of the RetopoSelectCommand command.</summary>
    public static RetopoSelectCommand Instance
    {
      get { return _instance; }
    }

    public override string EnglishName
    {
      get { return MeshUtilitiesPlugIn.CommandNamePrefix + "RetopoSelect"; }
    }

    protected override Result RunCommand(RhinoDoc doc, RunMode mode)
    {
      if (!ELBETOLicenseCheck.CheckLicense()) return Result.Failure;

      Result rc = RetopoSettings.SelectRetopoObjects(doc, mode, true, false);
      // Any non-success result, such as a cancel, is passed straight back, so the snap setting
      // stays unchanged.
      if (rc!=Result.Success) return rc;

      RetopoSettings.Instance.RetopoSnapEnabled = true;
      return Result.Success;
    }
  }
}
