// Run-time stand-in for WPF's Window (WPF does not run on Mono).
namespace System.Windows
{
  public class Window : FrameworkElement
  {
  }
}
