using Rhino.Commands;
using Rhino.PlugIns;

namespace export_IGES
{
    /// <summary>
    /// The IGES export plug-in. The host creates it once, which makes it the Instance its options command calls.
    /// The IGES writer (the native IgesCoreLib behind UnsafeNativeMethods) is not here, nor are its options, so the
    /// options routine has nothing to show.
    /// </summary>
    public class ExportIgesPlugIn : PlugIn
    {
        public ExportIgesPlugIn() { Instance = this; }

        public static ExportIgesPlugIn Instance { get; private set; }

        /// <summary>Options routine. No options exist here, so nothing is done.</summary>
        public Result UI(bool scripted, bool showDialog)
        {
            return Result.Nothing;
        }
    }
}
