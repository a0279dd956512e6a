// Run-time stand-in for the WinForms host of WPF content (WPF does not run on Mono): an empty control.
namespace System.Windows.Forms.Integration
{
  public class ElementHost : System.Windows.Forms.Control
  {
  }
}
