/*
 * Second registration page, shown through Registration2View. Next saves the registration without
 * validating the view, then defers to the base handling, and GetNextStep leads to Registration3.
 */
using ValidationClient.UI.Views;
using Eto.Forms;
using Rhino.UI;

namespace ValidationClient.UI.ViewModels
{
  class Registration2 : BaseValidationStep
  {
    public Registration2(Models.LicenseUiModel uiModel)
      : base(uiModel)
    {
      Title = Localization.LocalizeString("About You", 39);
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
      return new Registration2View(this);
    }

    public override BaseValidationStep GetNextStep()
    {
      return new Registration3(UiModel);
    }
  }
}
