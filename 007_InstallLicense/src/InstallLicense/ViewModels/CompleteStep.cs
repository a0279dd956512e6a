/*
 * Final page after a successful validation. Its only button closes the dialog, and returning false
 * stops the wizard from asking for a next step.
 */
using Rhino.UI;

namespace InstallLicense.ViewModels
{
  public class CompleteStep : BaseValidationStep
  {
    public CompleteStep(ValidateData data)
      : base(data)
    {
      Title = Localization.LocalizeString("Validation Completed Successfully", 51);
      Text = Localization.LocalizeString("Thank you. Your license has been successfully validated.", 52);
      NextButtonText = Localization.LocalizeString("Close", 53);
    }

    public override bool OnNextButtonClicked()
    {
      Controller.Close();
      return false;
    }
  }
}
