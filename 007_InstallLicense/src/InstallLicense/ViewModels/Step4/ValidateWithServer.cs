/*
 * Runs validation as soon as the page appears: OnShown awaits Validate and pushes whichever page
 * it returns. Validate catches every exception and turns it into an ErrorStep, so it always yields
 * a page. It sets Data.ExitCode on every path except a server reply that carries an error object.
 * The three response classes mirror the JSON reply.
 */
using System;
using System.Net.Http;
using System.Text;
using System.Threading.Tasks;
using Eto.Forms;
using Newtonsoft.Json;
using Rhino.UI;
using TelteRa.License;

namespace InstallLicense.ViewModels.Step4
{
    /// <summary>
    /// Posts the registration to the validation server, then installs the validation code it answers
    /// with; an error reply or a failed install ends on the error page.
    /// </summary>
    public class ValidateWithServer : BaseValidationStep
    {
        public ValidateWithServer(ValidateData data) : base(data)
        {
            Title = Localization.LocalizeString("Validating with Server", 43);
            Text = Localization.LocalizeString("Please wait...", 28);
        }

        public override Control GetMainContent()
        {
            return new TableLayout { Rows = { new Label { Text = Text }, null, new ProgressBar { Indeterminate = true } } };
        }

        async public override void OnShown()
        {
            Controller.Push(await Validate());
        }

        async Task<BaseValidationStep> Validate()
        {
            try
            {
                ValidationResponse reply;
                // The 30 second limit applies to each request made by this client. A timeout
                // surfaces as a TaskCanceledException, which the catch below maps to a connection
                // failure.
                using (var client = new HttpClient { Timeout = TimeSpan.FromSeconds(30) })
                {
                    var post = new StringContent(Registration.GetPostData(Data), Encoding.UTF8, "application/x-www-form-urlencoded");
                    var response = await client.PostAsync(Data.ValidationUrl, post);
                    // The body is parsed whatever the HTTP status, so an error reply with a JSON
                    // body still reaches the error branch. Text that is not JSON throws and ends
                    // as InvalidResponse.
                    reply = JsonConvert.DeserializeObject<ValidationResponse>(await response.Content.ReadAsStringAsync());
                }
                // An error object takes precedence over a success object. A blank contact falls
                // back to the default support contact.
                if (reply != null && reply.error != null)
                    return new ErrorStep(Data, reply.error.description, null, reply.error.code, string.IsNullOrWhiteSpace(reply.error.contact) ? ErrorStep.DefaultSupportContact : reply.error.contact);
                // A reply with neither object, or an empty body that parses to null, becomes
                // InvalidResponse through the catch below.
                if (reply == null || reply.success == null)
                    throw new ValidationException(ValidationStatus.InvalidResponse);
                Data.ValidationCode = reply.success.validation_code;
                var status = SaveValidationCode(Data);
                // The exit code records the install result whether or not it succeeded.
                Data.ExitCode = status;
                if (status == ValidationStatus.ValidationCodeIsValid)
                    return new CompleteStep(Data);
                return new ErrorStep(Data, LicenseUtil.ValidationReturnCodeDescription(status, ""), reply.success.description, (int)status, ErrorStep.DefaultSupportContact);
            }
            catch (Exception e)
            {
                // A ValidationException keeps its own status, an HttpRequestException or
                // TaskCanceledException becomes HttpConectionFailure, and anything else becomes
                // InvalidResponse.
                var status = e is ValidationException ? ((ValidationException)e).ValidationStatus
                  : e is HttpRequestException || e is TaskCanceledException ? ValidationStatus.HttpConectionFailure : ValidationStatus.InvalidResponse;
                Data.ExitCode = status;
                return new ErrorStep(Data, LicenseUtil.ValidationReturnCodeDescription(status, ""), e.Message, (int)status, ErrorStep.DefaultSupportContact);
            }
        }

        /// <summary>
        /// Installs Data.ValidationCode into the licence (and its file when it was read from one).
        /// </summary>
        public static ValidationStatus SaveValidationCode(ValidateData data)
        {
            return data.SaveValidationCode(data.ValidationCode);
        }
    }

    /// <summary>
    /// Field names match the reply's JSON keys; only validation_code and description are read here.
    /// </summary>
    public class ValidationSuccessResponse
    {
        public int code;
        public string description;
        public string version;
        public string key;
        public string validation_code;
        public string expiration_date;
    }

    public class ValidationErrorResponse
    {
        public int code;
        public string description;
        public string contact;
    }

    public class ValidationResponse
    {
        public ValidationSuccessResponse success;
        public ValidationErrorResponse error;
    }
}
