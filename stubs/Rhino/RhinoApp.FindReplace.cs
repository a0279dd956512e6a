// Stand-in for the CAD host's main window handle: this host has no main window, so dialogs have no owner.
using System.Windows.Forms;
namespace Rhino
{
  public static partial class RhinoApp
  {
    public static IWin32Window MainWindow() { return null; }
  }
}
