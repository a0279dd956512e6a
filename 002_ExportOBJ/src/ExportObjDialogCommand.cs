/*
 * Registers a hidden Rhino command that hands off to the plug-in's RunUi to show the OBJ export
 * options.
 */
using Rhino;
using Rhino.Commands;

namespace Export_OBJ
{
    [CommandStyle(Style.Hidden | Style.Transparent)]
    public class ExportObjDialogCommand : Command
    {
        public override string EnglishName { get { return "OBJExportOptionsDialog"; } }

        protected override Result RunCommand(RhinoDoc doc, RunMode mode)
        {
            // The first argument is true only when the command runs in scripted mode.
            return ExportObjPlugIn.Instance.RunUi(RunMode.Scripted == mode, true);
        }
    }
}
