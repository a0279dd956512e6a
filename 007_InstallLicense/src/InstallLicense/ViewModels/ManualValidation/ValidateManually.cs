using Eto.Forms;
using InstallLicense.Views.ManualValidation;
using Rhino.UI;

namespace InstallLicense.ViewModels.ManualValidation
{
  // A subview of the Validation Wizard, invoked after step 5 if the user chooses to manually validate their license.
  public class ValidateManually : BaseValidationStep
  {
    public ValidateManually(ValidateData data) : base(data)
    {
      Title = Localization.LocalizeString("Get Validation Code Manually", 54);
      NextButtonText = DefaultNextButtonText;
    }
    /// <summary>
    /// Flag the manual flow in the user's settings before moving on to code entry; false stops the
    /// wizard's own navigation because the step already pushed.
    /// </summary>
    public override bool OnNextButtonClicked()
    {
      Settings.SaveSetting("ManualValidationInProgress", "true");
      Controller.Push(new EnterValidationCode(Data));
      return false;
    }

    /// <summary>
    /// Clear the flag on leaving the manual flow.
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
