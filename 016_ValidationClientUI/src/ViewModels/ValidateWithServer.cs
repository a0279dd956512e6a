/*
 * When shown, the step waits on the validation and then pushes the step it ends on, either the
 * complete step or an error step. The registration's form data for the product licence is posted,
 * and the JSON reply carries either an error or a success with a validation code, which
 * VerifyLicenseKey must accept before it is stored.
 */
using System;
using System.Net.Http;
using System.Text;
using System.Threading.Tasks;
using Eto.Forms;
using InstallLicense.ViewModels.Step4;
using Newtonsoft.Json;
using Rhino.PlugIns;
using Rhino.UI;
using ZooCommon;

namespace ValidationClient.UI.ViewModels
{
  /// <summary>
  /// Posts the licence key and registration to the validation server; the validation code it answers with
  /// goes through the product's own licence check. An error reply, a failed request or a refused code ends
  /// on the error page.
  /// </summary>
  class ValidateWithServer : BaseValidationStep
  {
    public ValidateWithServer(Models.LicenseUiModel uiModel) : base(uiModel)
    {
      Title = Localization.LocalizeString("Validating with Server", 43);
      Text = Localization.LocalizeString("Please wait...", 28);
    }

    public override Control GetMainContent()
    {
      return new TableLayout(new TableRow(new Label { Text = Text }), null, new TableRow(new ProgressBar { Indeterminate = true }));
    }

    public override async void OnShown()
    {
      // Push runs only after Validate finishes, so this wait page stays up for the whole request.
      Controller.Push(await Validate());
    }

    async Task<BaseValidationStep> Validate()
    {
      try
      {
        ValidationResponse reply;
        using (var client = TelteRa.Network.Proxy.CreateHttpClient())
        {
          client.Timeout = TimeSpan.FromSeconds(30);
          var post = new StringContent(Registration.GetPostData(UiModel.License.Data.ProductLicense, UiModel.CalledFromZoo), Encoding.UTF8, "application/x-www-form-urlencoded");
          var response = await client.PostAsync(UiModel.ValidationUrl, post);
          reply = JsonConvert.DeserializeObject<ValidationResponse>(await response.Content.ReadAsStringAsync());
        }
        // An error object wins even when a success is also present; a blank contact falls back to
        // the default support contact.
        if (reply != null && reply.error != null)
          return new ErrorStep(UiModel, reply.error.description, null, reply.error.code, string.IsNullOrWhiteSpace(reply.error.contact) ? ErrorStep.DefaultSupportContact : reply.error.contact);
        if (reply == null || reply.success == null)
          return new ErrorStep(UiModel, Localization.LocalizeString("The validation server sent an invalid response.", 50), ErrorStep.DefaultSupportContact);

        LicenseData licenseData;
        var installDate = Time.NtpDateTimeNow();
        // The same install date goes to the check and, on success, into the licence data, so the
        // stored code and date are the pair that was verified.
        var result = UiModel.ZooClientParameters.VerifyLicenseKey(UiModel.License.Data.ProductLicense, reply.success.validation_code, installDate, true, out licenseData);
        if (result != ValidateResult.Success)
          return new ErrorStep(UiModel, licenseData.ErrorMessage, ErrorStep.DefaultSupportContact);
        // The code and its install date are kept only once the check accepts them.
        UiModel.License.Data.ValidationCode = reply.success.validation_code;
        UiModel.License.Data.ValidationCodeInstallDate = installDate;
        UiModel.SetLicenseData(licenseData);
        return new CompleteStep(UiModel);
      }
      catch (Exception e) when (e is HttpRequestException || e is TaskCanceledException || e is JsonException)
      {
        // Reached on a failed request, on the 30-second timeout (which surfaces as
        // TaskCanceledException) or on unparsable JSON; the exception's message becomes the detail
        // shown. Other exception types are not caught here.
        return new ErrorStep(UiModel, Localization.LocalizeString("Unable to connect to the Validation Server", 29), e.Message, 0, ErrorStep.DefaultSupportContact);
      }
    }
  }
}
