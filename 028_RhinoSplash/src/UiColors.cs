using System.Drawing;

namespace RhinoSplash
{
  /// <summary>
  /// Colours shared by the splash screen's controls.
  /// </summary>
  internal static class UiColors
  {
    public static Color ActiveTabColor { get { return Color.White; } }
    public static Color InactiveTabColor { get { return Color.WhiteSmoke; } }
    public static Color TabHoverColor { get { return Color.Gainsboro; } }
    public static Color Border { get { return Color.DarkGray; } }
  }
}
