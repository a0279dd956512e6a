/*
 * Registers a hidden Rhino command whose result comes entirely from the shared plug-in instance's
 * UI call.
 */
using Rhino;
using Rhino.Commands;
using Rhino.Geometry;
using Rhino.Input.Custom;

namespace export_PLY
{
  /// <summary>
  /// Transparent lets this command run while another command is active.
  /// </summary>
  [CommandStyle(Style.Hidden | Style.Transparent)]
  public class ExportPlyPlugInOptionsCommand : Command
  {
    public override string EnglishName
    {
      get { return "PLYExportOptionsDialog"; }
    }
    protected override Result RunCommand(RhinoDoc doc, RunMode mode)
    {
      return ExportPlyPlugIn.Instance.UI(true, true);
    }

  }
}
