// Run-time stand-in for WPF's Visual (WPF does not run on Mono): no WPF visual exists here.
namespace System.Windows.Media
{
  public abstract class Visual
  {
  }
}
