// Stand-in for the node-editor host's control helpers (plain: text rendering stays as WinForms sets it).
using System.Windows.Forms;
namespace Grasshopper.GUI
{
  public static class GH_WindowsControlUtil
  {
    public static void FixTextRenderingDefault(Control.ControlCollection controls) { }
  }
}
