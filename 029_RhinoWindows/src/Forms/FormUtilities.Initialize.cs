using System.Windows.Forms;
using RhinoWindows.Localization;

namespace RhinoWindows.Forms
{
  public static partial class FormUtilities
  {
    /// <summary>
    /// Prepares a form for the host: localizes its texts when asked to.
    /// </summary>
    public static void InitializeForm(Form form, bool localize)
    {
      if (null != form && localize)
        form.LocalizeForm();
    }

    /// <summary>
    /// Prepares a user control for the host: localizes its texts.
    /// </summary>
    public static void InitializeUserControl(UserControl control)
    {
      if (null != control)
        control.LocalizeControl();
    }
  }
}
