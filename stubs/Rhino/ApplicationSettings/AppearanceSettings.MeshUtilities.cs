// Stand-in for the CAD host's appearance settings, the default object colour.
using System.Drawing;
namespace Rhino.ApplicationSettings
{
  public static partial class AppearanceSettings
  {
    public static Color DefaultObjectColor { get; set; } = Color.Black;
  }
}
