/*
 * A hidden, transparent Rhino command that opens the XAML export options by passing control to the
 * plug-in's shared instance.
 */
using Rhino;
using Rhino.Commands;
using Rhino.Geometry;
using Rhino.Input;
using Rhino.Input.Custom;

namespace export_xaml
{
    [Rhino.Commands.CommandStyle(Rhino.Commands.Style.Hidden | Rhino.Commands.Style.Transparent)]
    public class export_xamlPlugInOptionsCommand : Command
    {
        public override string EnglishName {
            get{
                return "XAMLExportOptionsDialog";
            }
        }

        protected override Result RunCommand(RhinoDoc doc, RunMode mode) {

            // The command's result is whatever the plug-in's UI call returns.
            return export_xamlPlugIn.thePlugIn.UI(true, true);
        }

    }
}
