// Stand-in for the node-editor host's form placement helpers (plain: forms open centred on the screen).
using System.Windows.Forms;
namespace Grasshopper.GUI
{
  public static class GH_WindowsFormUtil
  {
    public static void CenterFormOnCursor(Form form, bool limitToScreen) { form.StartPosition = FormStartPosition.CenterScreen; }
    public static void CenterFormOnEditor(Form form, bool limitToScreen) { form.StartPosition = FormStartPosition.CenterScreen; }
  }
}
