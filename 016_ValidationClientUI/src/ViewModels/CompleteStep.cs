/*
 * Final page after a successful validation, whose Close button shuts the wizard.
 */
using ValidationClient.UI.Models;

namespace ValidationClient.UI.ViewModels
{
  class CompleteStep : BaseValidationStep
  {
    public CompleteStep(LicenseUiModel uiModel)
      : base(uiModel)
    {
      Title = Rhino.UI.Localization.LocalizeString("Validation Completed Successfully", 51);
      Text = Rhino.UI.Localization.LocalizeString("Thank you. Your license has been successfully validated.", 52);
      NextButtonText = Rhino.UI.Localization.LocalizeString("Close", 53);
    }

    public override bool OnNextButtonClicked()
    {
      Controller.Close();
      // False stops the form from asking for a next step after closing.
      return false;
    }
  }
}
