// Stand-in for the Eto.Wpf platform's control conversions (the platform package is not served).
using System.Windows;

namespace Eto.Forms
{
  public static class WpfHelpers
  {
    /// <summary>The control's WPF element; null when the running platform is not WPF.</summary>
    public static FrameworkElement ToNative(this Control control, bool attach = false)
    {
      if (attach && !control.Loaded)
        control.AttachNative();
      return control.ControlObject as FrameworkElement;
    }

    /// <summary>Wraps a WPF element as an Eto control.</summary>
    public static Control ToEto(this FrameworkElement nativeControl)
    {
      return new NativeControlHost(nativeControl);
    }
  }
}
