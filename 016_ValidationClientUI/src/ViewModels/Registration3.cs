/*
 * Last registration page, shown through Registration3View. Next saves the registration, then
 * defers to the base handling, and GetNextStep leads to server validation.
 */
using ValidationClient.UI.Views;
using Eto.Forms;
using Rhino.UI;

namespace ValidationClient.UI.ViewModels
{
  class Registration3 : BaseValidationStep
  {
    public Registration3(Models.LicenseUiModel uiModel)
      : base(uiModel)
    {
      Title = Localization.LocalizeString("About You", 42);
      NextButtonText = DefaultNextButtonText;
      BackButtonText = DefaultBackButtonText;
    }

    public override bool OnNextButtonClicked()
    {
      UiModel.Registration.Save();
      return base.OnNextButtonClicked();
    }

    public override Control GetMainContent()
    {
      return new Registration3View(this);
    }

    public override BaseValidationStep GetNextStep()
    {
      return new ValidateWithServer(UiModel);
    }
  }
}
