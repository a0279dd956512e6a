using System.Windows.Forms; 

namespace Toolbars.NewButtonWizard
{
  /// <summary>
  /// Toolbar button creation wizard macro string user control
  /// </summary>
  internal sealed partial class NewButtonWizardMacroStringUserControl : UserControl
  {
    /// <summary>
    /// Initializes a new instance of the NewButtonWizardMacroStringUserControl class.
    /// </summary>
    public NewButtonWizardMacroStringUserControl()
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
        // Button, menu, help and tooltip texts are all optional, so Next stays enabled even when
        // every box is empty.
        mainForm.EnablePreviousAndNext(true, true);
      }
    }
  }
}
