// Stand-in for the CAD host's grid axis colours (appearance settings, host defaults).
namespace Rhino.ApplicationSettings
{
  public static partial class AppearanceSettings
  {
    public static System.Drawing.Color GridXAxisLineColor { get; set; } = System.Drawing.Color.FromArgb(150, 75, 75);
    public static System.Drawing.Color GridYAxisLineColor { get; set; } = System.Drawing.Color.FromArgb(75, 150, 75);
  }
}
