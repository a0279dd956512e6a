// Stand-in for the Eto.Wpf base handler of controls drawn by a WPF control.
using Eto.Forms;

namespace Eto.Wpf.Forms
{
  public abstract class WpfControl<TControl, TWidget, TCallback> : WpfFrameworkElement<TControl, TWidget, TCallback>
    where TControl : System.Windows.Controls.Control
    where TWidget : Control
    where TCallback : Control.ICallback
  {
  }
}
