// Stand-in for the CAD host's appearance settings used by toolbar painting: the host paints with the system colors
// unless custom paint colors are on (off here); the viewport background is the host's default.
using System.Drawing;
namespace Rhino.ApplicationSettings
{
  public static partial class AppearanceSettings
  {
    public static bool UsePaintColors { get; set; }
    public static Color ViewportBackgroundColor { get; set; } = Color.FromArgb(160, 160, 160);

    public static Color GetPaintColor(PaintColor whichColor)
    {
      switch (whichColor)
      {
        case PaintColor.NormalEnd: case PaintColor.HotEnd: case PaintColor.MouseOverControlEnd: return SystemColors.ControlLight;
        case PaintColor.NormalBorder: case PaintColor.HotBorder: case PaintColor.PressedBorder: case PaintColor.MouseOverControlBorder: return SystemColors.ControlDark;
        case PaintColor.PressedStart: case PaintColor.PressedEnd: return SystemColors.ControlDark;
        case PaintColor.TextEnabled: return SystemColors.ControlText;
        case PaintColor.TextDisabled: return SystemColors.GrayText;
        default: return SystemColors.Control;
      }
    }
  }
}
