// Stand-in for the CAD host's standard dialogs: a message box is shown through the Eto platform (which logs it and answers).
using Eto.Forms;
namespace Rhino.UI
{
  public static partial class Dialogs
  {
    public static ShowMessageResult ShowMessage(string message, string title, ShowMessageButton buttons, ShowMessageIcon icon)
    {
      var b = buttons == ShowMessageButton.OKCancel ? MessageBoxButtons.OKCancel : buttons == ShowMessageButton.YesNo ? MessageBoxButtons.YesNo
        : buttons == ShowMessageButton.YesNoCancel ? MessageBoxButtons.YesNoCancel : MessageBoxButtons.OK;
      switch (MessageBox.Show(message, title, b))
      {
        case DialogResult.Ok: return ShowMessageResult.OK;
        case DialogResult.Yes: return ShowMessageResult.Yes;
        case DialogResult.No: return ShowMessageResult.No;
        case DialogResult.Cancel: return ShowMessageResult.Cancel;
        default: return ShowMessageResult.None;
      }
    }
  }
}
