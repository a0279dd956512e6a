// Run-time stand-in for WPF's window source (WPF does not run on Mono).
namespace System.Windows.Interop
{
  public class HwndSource : PresentationSource
  {
    public IntPtr Handle { get { return IntPtr.Zero; } }
  }
}
