// Run-time stand-in for WPF's PresentationSource (WPF does not run on Mono): no visual is ever shown.
namespace System.Windows
{
  public abstract class PresentationSource
  {
    public static PresentationSource FromVisual(System.Windows.Media.Visual visual) { return null; }
  }
}
