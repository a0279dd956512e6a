// Stand-in for the CAD host's Eto helpers: bitmap conversion and semi-modal dialogs (shown modally here, as the host
// stand-in has no main window to keep live).
using System.IO;
namespace Rhino.UI
{
  public static class EtoExtensions
  {
    public static Eto.Drawing.Bitmap ToEto(this System.Drawing.Bitmap bitmap)
    {
      using (var stream = new MemoryStream())
      {
        bitmap.Save(stream, System.Drawing.Imaging.ImageFormat.Png);
        stream.Position = 0;
        return new Eto.Drawing.Bitmap(stream);
      }
    }

    public static Eto.Drawing.Font ToEto(this System.Drawing.Font font)
    {
      var style = (font.Bold ? Eto.Drawing.FontStyle.Bold : 0) | (font.Italic ? Eto.Drawing.FontStyle.Italic : 0);
      return new Eto.Drawing.Font(font.FontFamily.Name, font.SizeInPoints, style);
    }

    public static T ShowSemiModal<T>(this Eto.Forms.Dialog<T> dialog, RhinoDoc document, Eto.Forms.Window parent) { return dialog.ShowModal(parent); }
  }
}
