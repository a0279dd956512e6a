using System.Drawing;

namespace RhinoXmlUiDotNet.Properties
{
  /// <summary>The toolbar editor's images, embedded from Images/*.png; each call gives a new bitmap.</summary>
  internal static class Resources
  {
    static Bitmap Image(string name)
    {
      return new Bitmap(typeof(Resources).Assembly.GetManifestResourceStream("RhinoXmlUiDotNet.Properties.Images." + name + ".png"));
    }

    /// <summary>Blank button images, one per bitmap size.</summary>
    internal static Bitmap empty_small { get { return Image("empty_small"); } }
    internal static Bitmap empty_normal { get { return Image("empty_normal"); } }
    internal static Bitmap empty_large { get { return Image("empty_large"); } }
    /// <summary>Images for a button whose bitmap is missing, one per bitmap size.</summary>
    internal static Bitmap error_small { get { return Image("error_small"); } }
    internal static Bitmap error_normal { get { return Image("error_normal"); } }
    internal static Bitmap error_large { get { return Image("error_large"); } }
  }
}
