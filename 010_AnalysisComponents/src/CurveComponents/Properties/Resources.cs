// Resource class the components name; the images are missing, so each is a blank placeholder made in code.
using System.Drawing;

namespace CurveComponents.Properties
{
    /// <summary>
    /// Every property builds a new 24x24 bitmap on each read, and the caller owns it. Pixels start
    /// at zero, which is fully transparent in the default 32bpp ARGB format.
    /// </summary>
    internal static class Resources
    {
        /// <summary>
        /// Two reads never return the same object, so a caller cannot compare results by reference.
        /// </summary>
        internal static Bitmap CurveComponentLibrary { get { return new Bitmap(24, 24); } }
        internal static Bitmap CurveClosed_24x24 { get { return new Bitmap(24, 24); } }
        internal static Bitmap CurveDomain_24x24 { get { return new Bitmap(24, 24); } }
        internal static Bitmap CurveEnds_24x24 { get { return new Bitmap(24, 24); } }
        internal static Bitmap CurveLength_24x24 { get { return new Bitmap(24, 24); } }
        internal static Bitmap CurveLengthDomain_24x24 { get { return new Bitmap(24, 24); } }
        internal static Bitmap CurveLengthParameter_24x24 { get { return new Bitmap(24, 24); } }
        internal static Bitmap CurvePlanarity_24x24 { get { return new Bitmap(24, 24); } }
        internal static Bitmap CurveSegmentLength_24x24 { get { return new Bitmap(24, 24); } }
    }
}
