using Eto.Forms;
using Rhino.UI;
using ValidationClient.UI.Views;

namespace ValidationClient.UI.ViewModels
{
  /// <summary>
  /// Manual validation: what to enter on a computer with Internet access, then the code entry.
  /// </summary>
  class ValidateManually : BaseValidationStep
  {
    public ValidateManually(Models.LicenseUiModel uiModel) : base(uiModel)
    {
      Title = Localization.LocalizeString("Get Validation Code Manually", 54);
      NextButtonText = DefaultNextButtonText;
    }

    /// <summary>
    /// Flags the manual flow in the user's settings (a reopened wizard resumes at the code entry) and goes
    /// to it; false because the step pushed already.
    /// </summary>
    public override bool OnNextButtonClicked()
    {
      Settings.SaveSetting("ManualValidationInProgress", "true");
      Controller.Push(new EnterValidationCode(UiModel));
      return false;
    }

    /// <summary>
    /// Clears the flag on leaving the manual flow.
    /// </summary>
    public override bool OnBackButtonClicked()
    {
      Settings.DeleteSetting("ManualValidationInProgress");
      Controller.Pop();
      return false;
    }

    public override Control GetMainContent()
    {
      return new ValidateManuallyView(this);
    }
  }
}
