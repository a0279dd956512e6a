/*
 * Formats values as comma-separated integers with the invariant culture, so Point(3,-4) becomes
 * "3,-4" whatever the user's locale, and StringParse can read it back.
 */
using System.Drawing;
using System.Globalization;

namespace Rhino.UI.XML
{
  /// <summary>Writes points, rectangles and sizes in the forms StringParse reads.</summary>
  internal static class StringFormat
  {
    public static string PointToString(Point point)
    {
      return string.Format(CultureInfo.InvariantCulture, "{0},{1}", point.X, point.Y);
    }

    public static string RectangleToString(Rectangle rectangle)
    {
      return string.Format(CultureInfo.InvariantCulture, "{0},{1},{2},{3}", rectangle.X, rectangle.Y, rectangle.Width, rectangle.Height);
    }

    public static string SizeToString(Size size)
    {
      return string.Format(CultureInfo.InvariantCulture, "{0},{1}", size.Width, size.Height);
    }
  }
}
