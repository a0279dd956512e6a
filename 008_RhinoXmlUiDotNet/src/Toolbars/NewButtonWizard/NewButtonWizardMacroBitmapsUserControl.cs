using System.Windows.Forms;

namespace Toolbars.NewButtonWizard
{
  /// <summary>
  /// Toolbar button creation wizard button bitmaps user control
  /// </summary>
  internal sealed partial class NewButtonWizardMacroBitmapsUserControl : UserControl
  {
    /// <summary>
    /// Initializes a new instance of the NewButtonWizardMacroBitmapsUserControl class.
    /// </summary>
    public NewButtonWizardMacroBitmapsUserControl()
    {
      InitializeComponent();
    }

    /// <summary>
    /// Called when this wizard user control is set to be the currently
    /// active user control.
    /// 
    /// Enables and disables the Next and Back buttons to control 
    /// what the user can and cannot do.
    /// </summary>
    public void OnSetPageActive(NewButtonWizardForm mainForm)
    {
      if (null != mainForm)
      {
        // This page has no required input, so Back and Next are both always enabled, whichever
        // buttons the user has or has not pressed.
        mainForm.EnablePreviousAndNext(true, true);
      }
    }
  }
}
