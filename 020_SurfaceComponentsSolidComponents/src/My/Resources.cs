// Resource class the component names; the image is missing, so it is a blank placeholder made in code.
using System.Drawing;

namespace SurfaceComponents.My.Resources
{
    internal static class Resources
    {
        internal static Bitmap SplitSolid_24x24 { get { return new Bitmap(24, 24); } }
    }
}
