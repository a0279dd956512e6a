using System.Windows;

namespace RhinoWindows.Localization
{
  /// <summary>
  /// Localizes WPF texts under a context. Only English texts are held, so every text stays as it is.
  /// </summary>
  public static class WpfExtensions
  {
    public static void Localize(this FrameworkElement element, string context) { }
  }
}
