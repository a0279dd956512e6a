/*
 * Defines a hidden Rhino command that hands control to the shared plug-in instance's UI method and
 * returns its result.
 */
using Rhino.Commands;
using Rhino;

namespace export_xaml
{
    /// <summary>
    /// Transparent lets it run while another command is active.
    /// </summary>
    [CommandStyle(Style.Hidden | Style.Transparent)]
    public class ExportXamlPlugInOptionsCommand : Command
    {
        public override string EnglishName
        {
            get { return "XAMLExportOptionsDialog"; }
        }

        protected override Result RunCommand(RhinoDoc doc, RunMode mode)
        {
            return ExportXamlPlugIn.ThePlugIn.UI(true, true);
        }
      
    }
}
