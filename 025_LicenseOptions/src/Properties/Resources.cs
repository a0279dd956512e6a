using System.Drawing;

namespace LicenseOptions.Properties
{
  internal static class Resources
  {
    /// <summary>
    /// The plug-in icon shown for a licence whose product gives none: a blank 32 x 32 placeholder.
    /// </summary>
    internal static Icon plugin
    {
      get
      {
        using (var bitmap = new Bitmap(32, 32))
          return Icon.FromHandle(bitmap.GetHicon());
      }
    }
  }
}
