/*
 * Page telling the user that the product needs a license, shown through SelectLicenseTypeView.
 * Next sets the CloudZoo result and closes the wizard. When the UI model allows it, a Remove
 * License link instead marks registration as skipped, sets StandaloneRemoveValidation and closes.
 */
using Rhino.UI;
using ValidationClient.UI.Views;
using Eto.Forms;
using Rhino.PlugIns;
using ValidationClient.UI.Models;

namespace ValidationClient.UI.ViewModels
{
  class SelectLicense : BaseValidationStep
  {
    public SelectLicense(Models.LicenseUiModel uiModel) : base(uiModel)
    {
      Title = string.Format(Localization.LocalizeString("{0} Needs a License", 149), uiModel.ZooClientParameters.ProductTitle);

      if (uiModel.ShowRemoveLicenseButton)
        LinkText = Localization.LocalizeString("Remove License", 38);
    }

    public override bool OnNextButtonClicked()
    {
      UiModel.Result = LicenseUiModelResult.CloudZoo;

      Controller.Close();
      return false;
    }

    public override void OnLinkClicked()
    {
      UiModel.SkipRegistration = true;
      UiModel.Result = LicenseUiModelResult.StandaloneRemoveValidation;
      Controller.Close();
    }

    public override Control GetMainContent()
    {
      return new SelectLicenseTypeView(this);
    }
  }
}
