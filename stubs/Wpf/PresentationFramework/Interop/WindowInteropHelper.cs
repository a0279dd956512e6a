// Run-time stand-in for WPF's WindowInteropHelper (WPF does not run on Mono): no WPF window has a handle.
namespace System.Windows.Interop
{
  public sealed class WindowInteropHelper
  {
    public WindowInteropHelper(Window window) { }
    public IntPtr Handle { get { return IntPtr.Zero; } }
  }
}
