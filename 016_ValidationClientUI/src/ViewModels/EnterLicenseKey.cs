/*
 * Wizard step whose EnterLicenseKeyView collects the license key. On Next it validates the view,
 * saves the registration, marks the result as a standalone license and closes the wizard.
 */
using Eto.Forms;
using Eto.Drawing;
using Rhino;
using Rhino.PlugIns;
using Rhino.UI;
using ValidationClient.UI.Views;

namespace ValidationClient.UI.ViewModels
{
  class EnterLicenseKey : BaseValidationStep
  {
    public EnterLicenseKey(Models.LicenseUiModel uiModel) : base(uiModel)
    {
      Title = Localization.LocalizeString("Enter your license key", 10);
      NextButtonText = DefaultNextButtonText;
      BackButtonText = DefaultBackButtonText;
    }

    public override bool OnNextButtonClicked()
    {
      // If the current main content is not this step's view, Next does nothing and the step stays
      // open.
      EnterLicenseKeyView view = Controller.MainContent as EnterLicenseKeyView;
      if (view == null)
        return false;

      if (!view.Validate())
        return false;

      UiModel.Registration.Save();

      UiModel.Result = Models.LicenseUiModelResult.Standalone;
      Controller.Close();
      return true;
    }

    public override Control GetMainContent()
    {
      return new EnterLicenseKeyView(this);
    }
  }
}
