// Run-time stand-in for WPF's ListBox (WPF does not run on Mono): lets Mono load types that name it.
namespace System.Windows.Controls
{
  public class ListBox : FrameworkElement
  {
  }
}
