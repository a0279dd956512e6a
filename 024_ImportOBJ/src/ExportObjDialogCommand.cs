/*
 * Registers a hidden, transparent Rhino command that hands control to the plug-in singleton's
 * options UI.
 */
using Rhino;
using Rhino.Commands;
using Rhino.Display;
using Rhino.DocObjects;
using Rhino.Geometry;

namespace Import_OBJ
{
  [CommandStyle(Style.Hidden | Style.Transparent)]
  public class ExportObjDialogCommand : Command
  {
    public override string EnglishName { get { return "OBJImportOptionsDialog"; } }

    protected override Result RunCommand(RhinoDoc doc, RunMode mode)
    {
      // The first argument is true only when the command runs scripted; the second is always true.
      return ImportObjPlugIn.Instance.RunUi(mode == RunMode.Scripted, true);
    }
  }
}
