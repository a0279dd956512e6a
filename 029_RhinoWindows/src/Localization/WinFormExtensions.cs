using System.Windows.Forms;

namespace RhinoWindows.Localization
{
  /// <summary>
  /// Localizes WinForms texts. Only English texts are held, so every text stays as it is.
  /// </summary>
  public static class WinFormExtensions
  {
    public static void LocalizeControl(this Control control) { }

    public static void LocalizeForm(this Form form) { LocalizeControl(form); }
  }
}
