using Rhino.Commands;
using Rhino.PlugIns;

namespace export_xaml
{
    /// <summary>
    /// The XAML export plug-in. The host creates it once, which makes it ThePlugIn its options command calls.
    /// The XAML writer and its options are not part of this project, so the options routine has nothing to show.
    /// </summary>
    public class ExportXamlPlugIn : PlugIn
    {
        public ExportXamlPlugIn() { ThePlugIn = this; }

        public static ExportXamlPlugIn ThePlugIn { get; private set; }

        /// <summary>Options routine. No options exist here, so nothing is done.</summary>
        public Result UI(bool scripted, bool showDialog)
        {
            return Result.Nothing;
        }
    }
}
