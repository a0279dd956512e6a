// Stand-in for the CAD host's main window: the host start sets a hidden window that owns dialogs; without it (a library
// example) dialogs have no owner.
using System.Windows.Forms;
namespace Rhino
{
  public static partial class RhinoApp
  {
    internal static IWin32Window HostMainWindow;
    public static IWin32Window MainWindow() { return HostMainWindow; }
  }
}
