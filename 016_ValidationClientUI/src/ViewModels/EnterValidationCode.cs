/*
 * Wizard step where the user types a validation code, which is checked locally against the product
 * license. An empty or whitespace code shows an error and keeps the step open. Otherwise the
 * install date is stamped, and the verification result decides whether a CompleteStep or an
 * ErrorStep is pushed. Back returns to the manual validation step.
 */
using ValidationClient.UI.Views;
using Rhino.PlugIns;
using Eto.Forms;
using Rhino.UI;

namespace ValidationClient.UI.ViewModels
{
  class EnterValidationCode : BaseValidationStep
  {
    public EnterValidationCode(Models.LicenseUiModel uiModel)
      : base(uiModel)
    {
      Title = Localization.LocalizeString("Enter your Validation Code", 25);
      NextButtonText = DefaultNextButtonText;
      BackButtonText = DefaultBackButtonText;
    }

    public override bool OnNextButtonClicked()
    {
      if (string.IsNullOrWhiteSpace(UiModel.License.Data.ValidationCode))
      {
        var message = Localization.LocalizeString("Please enter your validation code.", 6);
        Dialogs.MessageBoxError(UiModel.Controller, message);
        return false;
      }

      // Validate the "new" key locally
      LicenseData licenseData;
      // Record the date/time of validation (so the user can never set it back)
      var now = ZooCommon.Time.NtpDateTimeNow();
      // An online-validation deadline that is still in the future, compared with network time, is
      // passed to the check as proof of an earlier online validation.
      bool validated_online_in_the_past = UiModel.License.Data.OnlineValidationRequiredBefore > now;
      UiModel.License.Data.ValidationCodeInstallDate = now;
      var result = UiModel.ZooClientParameters.VerifyLicenseKey(UiModel.License.Data.ProductLicense, UiModel.License.Data.ValidationCode, UiModel.License.Data.ValidationCodeInstallDate, validated_online_in_the_past, out licenseData);
      if (result == ValidateResult.Success)
      {
        Controller.Push(new CompleteStep(UiModel));
        return true;
      }

      // Any result other than Success shows the error message from the returned license data.
      Controller.Push(new ErrorStep(UiModel, licenseData.ErrorMessage, ErrorStep.DefaultSupportContact));
      return true;
    }

    public override bool OnBackButtonClicked()
    {
      Controller.Push(new ValidateManually(UiModel));
      return false;
    }

    public override Control GetMainContent()
    {
      return new EnterValidationCodeView(this);
    }
  }
}
