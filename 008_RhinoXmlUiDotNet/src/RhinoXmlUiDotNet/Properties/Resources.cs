/*
 * Loads the editor's images from PNG resources embedded in the assembly, with one getter per
 * image. Each getter decodes a fresh bitmap from the stream on every call and nothing is cached,
 * so callers own what they get and may dispose it.
 */
using System.Drawing;

namespace RhinoXmlUiDotNet.Properties
{
  /// <summary>The toolbar editor's images, embedded from Images/*.png; each call gives a new bitmap.</summary>
  internal static class Resources
  {
    /// <summary>
    /// The resource name is the namespace path plus the image name, so "add" reads
    /// "RhinoXmlUiDotNet.Properties.Images.add.png"; the lookup is case-sensitive.
    /// </summary>
    static Bitmap Image(string name)
    {
      // A name with no matching resource gives a null stream, which the Bitmap constructor throws
      // on; GDI+ reads from the stream for the bitmap's whole life, so it stays open here.
      return new Bitmap(typeof(Resources).Assembly.GetManifestResourceStream("RhinoXmlUiDotNet.Properties.Images." + name + ".png"));
    }

    /// <summary>Blank button images, one per bitmap size.</summary>
    internal static Bitmap empty_small { get { return Image("empty_small"); } }
    internal static Bitmap empty_normal { get { return Image("empty_normal"); } }
    internal static Bitmap empty_large { get { return Image("empty_large"); } }
    /// <summary>Images for a button whose bitmap is missing, one per bitmap size.</summary>
    internal static Bitmap error_small { get { return Image("error_small"); } }
    /// <summary>
    /// Like the blank set, each size is a separate resource, and asking for one size never loads
    /// the others.
    /// </summary>
    internal static Bitmap error_normal { get { return Image("error_normal"); } }
    internal static Bitmap error_large { get { return Image("error_large"); } }
    /// <summary>Menu, file and editor images (placeholders: blank, or plain check, box and dot marks).</summary>
    internal static Bitmap CPlusPlus { get { return Image("CPlusPlus"); } }
    /// <summary>
    /// Each property below passes its own name to Image, so adding an image means embedding
    /// Images/&lt;name&gt;.png and adding a matching getter.
    /// </summary>
    internal static Bitmap CSharp { get { return Image("CSharp"); } }
    internal static Bitmap ExportToolbars { get { return Image("ExportToolbars"); } }
    internal static Bitmap FileClose16x16 { get { return Image("FileClose16x16"); } }
    internal static Bitmap FileNew16x16 { get { return Image("FileNew16x16"); } }
    internal static Bitmap FileOpen16x16 { get { return Image("FileOpen16x16"); } }
    internal static Bitmap FileProperties16x16 { get { return Image("FileProperties16x16"); } }
    internal static Bitmap FileSave16x16 { get { return Image("FileSave16x16"); } }
    internal static Bitmap FileSaveAll16x16 { get { return Image("FileSaveAll16x16"); } }
    internal static Bitmap FileSaveAs16x16 { get { return Image("FileSaveAs16x16"); } }
    internal static Bitmap ImportToolbars { get { return Image("ImportToolbars"); } }
    internal static Bitmap PlugIn16x16 { get { return Image("PlugIn16x16"); } }
    internal static Bitmap add { get { return Image("add"); } }
    internal static Bitmap add_menu { get { return Image("add_menu"); } }
    internal static Bitmap add_top_menu { get { return Image("add_top_menu"); } }
    internal static Bitmap blank_16x16 { get { return Image("blank_16x16"); } }
    internal static Bitmap copy24x24 { get { return Image("copy24x24"); } }
    internal static Bitmap delete { get { return Image("delete"); } }
    internal static Bitmap help16x16 { get { return Image("help16x16"); } }
    internal static Bitmap help24x24 { get { return Image("help24x24"); } }
    internal static Bitmap menu_add_sub { get { return Image("menu_add_sub"); } }
    internal static Bitmap menu_check_black_simple { get { return Image("menu_check_black_simple"); } }
    internal static Bitmap menu_delete { get { return Image("menu_delete"); } }
    internal static Bitmap menu_separator { get { return Image("menu_separator"); } }
    internal static Bitmap menu_toolbar { get { return Image("menu_toolbar"); } }
    internal static Bitmap menu_unchecked_black_simple { get { return Image("menu_unchecked_black_simple"); } }
    internal static Bitmap properties { get { return Image("properties"); } }
    internal static Bitmap radio_black_dot { get { return Image("radio_black_dot"); } }
    /// <summary>The code form's window icon, made from its image.</summary>
    internal static Icon CPlusPlusIcon { get { return Icon.FromHandle(CPlusPlus.GetHicon()); } }
  }
}
