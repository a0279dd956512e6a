/*
 * Confirmation page with fixed text whose Next leads to a ValidateWithServer step. It adds no
 * content or button handling of its own beyond the base step's.
 */
using ValidationClient.UI.Views;
using Eto.Forms;
using Rhino;
using Rhino.UI;

namespace ValidationClient.UI.ViewModels
{
  class ReadyToValidate : BaseValidationStep
  {
    public ReadyToValidate(Models.LicenseUiModel uiModel)
      : base(uiModel)
    {
      Title = Localization.LocalizeString("Ready to Validate", 45);
      Text = Localization.LocalizeString("Click continue to validate now.", 46);
      NextButtonText = DefaultNextButtonText;
      BackButtonText = DefaultBackButtonText;
    }

    public override BaseValidationStep GetNextStep()
    {
      return new ValidateWithServer(UiModel);
    }
  }
}
