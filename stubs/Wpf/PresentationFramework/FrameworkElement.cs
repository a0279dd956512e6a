// Run-time stand-in for WPF's FrameworkElement (WPF does not run on Mono): no WPF element exists here.
namespace System.Windows
{
  public class FrameworkElement
  {
    public DependencyObject Parent { get { return null; } }
  }
}
