/*
 * Defines a hidden command that opens the IGES export options by handing control to the plug-in
 * singleton's UI method.
 */
using Rhino;
using Rhino.Commands;
using Rhino.DocObjects;
using Rhino.Geometry;
using Rhino.UI;

namespace export_IGES
{
    /// <summary>
    /// Transparent lets it run while another command is active, such as during an export.
    /// </summary>
    [CommandStyle(Style.Hidden | Style.Transparent)]
    public class ExportIgesPlugInOptionsCommand : Command
    {
        public override string EnglishName { get { return "IGESExportOptionsDialog"; } }

        protected override Result RunCommand(RhinoDoc doc, RunMode mode)
        {
            // The command's result is whatever UI returns.
            return ExportIgesPlugIn.Instance.UI(true, true);
        }
    }
}
