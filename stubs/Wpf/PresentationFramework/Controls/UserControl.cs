// Run-time stand-in for WPF's UserControl (WPF does not run on Mono): lets Mono load types that name it.
namespace System.Windows.Controls
{
  public class UserControl : FrameworkElement
  {
  }
}
