using System.Windows.Forms;

namespace RhinoWindows.WindowsLocalization
{
  /// <summary>
  /// The WinForms localizer under the name older callers use.
  /// </summary>
  public static class WinFormExtensions
  {
    public static void LocalizeControl(this Control control) { Localization.WinFormExtensions.LocalizeControl(control); }
  }
}
