using System.Drawing;
using MIROZO.Rhino;

namespace MIROZO.RhinoApp.Settings
{
  using RhinoApp = MIROZO.Rhino.RhinoApp;

  /// <summary>
  /// Controls curvature graph display.
  /// </summary>
  public abstract class CurvatureGraphSettings
  {
    /// <summary>
    /// Gets the curvature graph hair color.
    /// </summary>
    public static Color CurveHairColor
    {
      get
      {
        // The curve graph settings are fetched from the application settings first, and the native
        // color is then read from them.
        var pSettings = UnsafeNativeMethods.CRhinoCurvatureGraphSettings_CurveHairColor(UnsafeNativeMethods.CRhinoCurvatureGraphSettings_Get(RhinoApp.NativeSettings));
        // Only red, green and blue are read, and Color.FromArgb(r, g, b) sets alpha to 255, so the
        // result is always opaque.
        return Color.FromArgb(UnsafeNativeMethods.ON_Color_Red(pSettings), UnsafeNativeMethods.ON_Color_Green(pSettings), UnsafeNativeMethods.ON_Color_Blue(pSettings));
      }
    }
  }
}
