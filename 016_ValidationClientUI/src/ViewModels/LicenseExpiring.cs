/*
 * Wizard page that warns about license expiry; its Continue button closes the wizard.
 */
using ValidationClient.UI.Views;
using Eto.Forms;
using Rhino;
using Rhino.UI;
using ZooCommon;

namespace ValidationClient.UI.ViewModels
{
  class LicenseExpiring : BaseValidationStep
  {
    public LicenseExpiring(Models.LicenseUiModel uiModel)
      : base(uiModel)
    {
      int days = 0;
      uiModel.License.Data.DaysToLicenseExpire(ref days);
      // days starts at 0, so if the call leaves it unchanged the title says the license expired.
      // Zero or negative counts as expired; for example, days = 5 puts 5 in place of {0}.
      if (days <= 0)
        Title = Localization.LocalizeString("License Expired", 11);
      else
        Title = string.Format(Localization.LocalizeString("License Expires in {0} Days", 12), days);

      NextButtonText = Localization.LocalizeString("Continue", 13);
    }

    public override bool OnNextButtonClicked()
    {
      Controller.Close();
      return false;
    }

    public override Control GetMainContent()
    {
      return new LicenseExpiringView(this);
    }
  }
}
