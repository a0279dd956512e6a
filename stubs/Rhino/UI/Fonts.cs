// Stand-in for the CAD host's interface fonts: the normal and the bold heading font, from the system's default font.
using System.Drawing;
namespace Rhino.UI
{
  public static class Fonts
  {
    public static Font NormalFont => SystemFonts.DefaultFont;
    public static Font BoldHeadingFont => new Font(SystemFonts.DefaultFont.FontFamily, 11f, FontStyle.Bold);
  }
}
