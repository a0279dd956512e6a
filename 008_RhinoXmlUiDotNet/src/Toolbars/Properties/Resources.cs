/*
 * Named bitmap properties that each load a PNG from the assembly's manifest resources through
 * Image on every read. Callers get a separate Bitmap each time and are responsible for disposing
 * it.
 */
using System.Drawing;

namespace Toolbars.Properties
{
  /// <summary>The plug-in's images, embedded from Images/*.png; each call gives a new bitmap.</summary>
  internal static class Resources
  {
    static Bitmap Image(string name)
    {
      // For example, "UpToDate" maps to "Toolbars.Properties.Images.UpToDate.png". An unknown name
      // makes GetManifestResourceStream return null and the Bitmap constructor throw. The stream
      // stays open because a stream-backed Bitmap needs it for its whole lifetime.
      return new Bitmap(typeof(Resources).Assembly.GetManifestResourceStream("Toolbars.Properties.Images." + name + ".png"));
    }

    /// <summary>
    /// A property getter here decodes the image anew each time, so cache the result rather than
    /// reading it repeatedly.
    /// </summary>
    internal static Bitmap gear2_16x16 { get { return Image("gear2_16x16"); } }
    internal static Bitmap gear2_mouse_over_16x16 { get { return Image("gear2_mouse_over_16x16"); } }
    internal static Bitmap Gear3MouseDown { get { return Image("Gear3MouseDown"); } }
    internal static Bitmap SmallCloseButton2Normal { get { return Image("SmallCloseButton2Normal"); } }
    internal static Bitmap SmallCloseButton2Hot { get { return Image("SmallCloseButton2Hot"); } }
    internal static Bitmap SmallCloseButton2Pressed { get { return Image("SmallCloseButton2Pressed"); } }
    internal static Bitmap UpToDate { get { return Image("UpToDate"); } }
    internal static Bitmap UpdateAvailable { get { return Image("UpdateAvailable"); } }
    internal static Bitmap UpdateDownloading { get { return Image("UpdateDownloading"); } }
    internal static Bitmap UpdateError { get { return Image("UpdateError"); } }
  }
}
