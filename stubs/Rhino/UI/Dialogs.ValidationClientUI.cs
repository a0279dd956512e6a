// Stand-in for the CAD host's standard dialogs: an error message box through Eto (the Eto stand-in platform logs it).
using Eto.Forms;
namespace Rhino.UI
{
  public static partial class Dialogs
  {
    public static void MessageBoxError(object parent, string message)
    {
      var control = parent as Control;
      if (control != null)
        MessageBox.Show(control, message, MessageBoxType.Error);
      else
        MessageBox.Show(message, MessageBoxType.Error);
    }
  }
}
