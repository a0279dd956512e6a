using System.ComponentModel;
using System.Windows.Forms;

namespace Rhino.UI
{
  /// <summary>
  /// Prepares a form or user control for the host when it is made (its texts localized through the host's WinForms
  /// layer); kept in the control's component container, so it goes with the control.
  /// </summary>
  public class InitializeFormOrUserControlComponent : Component
  {
    public InitializeFormOrUserControlComponent(IContainer container, Control control)
    {
      container?.Add(this);
      if (control is Form form)
        RhinoWindows.Forms.FormUtilities.InitializeForm(form, true);
      else if (control is UserControl userControl)
        RhinoWindows.Forms.FormUtilities.InitializeUserControl(userControl);
    }
  }
}
