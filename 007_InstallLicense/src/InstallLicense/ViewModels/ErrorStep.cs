/*
 * Wizard page for a validation failure, carrying what the error view shows: the user-facing text,
 * a detail message, a numeric code and a support contact line.
 */
using Eto.Forms;
using Rhino.UI;

namespace InstallLicense.ViewModels
{
  /// <summary>
  /// Failure page. Close leaves the wizard and Try Again restarts at the server connection step.
  /// </summary>
  public class ErrorStep : BaseValidationStep
  {
    public string DetailMessage { get; set; }
    public int ErrorCode { get; set; }
    public string SupportContact { get; set; }

    /// <summary>
    /// Localized again on each read; a caller can pass it in as supportMessage.
    /// </summary>
    public static string DefaultSupportContact
    {
      get { return Localization.LocalizeString("Send the following information to support@vendor.example", 20); }
    }

    public ErrorStep(ValidateData data, string friendlyMessage, string detailMessage, int errorCode, string supportMessage)
      : base(data)
    {
      Title = Localization.LocalizeString("Validation Failed", 57);
      NextButtonText = Localization.LocalizeString("Close", 48);
      BackButtonText = Localization.LocalizeString("Try Again", 60);
      Text = friendlyMessage;
      DetailMessage = detailMessage;
      ErrorCode = errorCode;
      SupportContact = supportMessage;
    }

    public override bool OnNextButtonClicked()
    {
      Controller.Close();
      return false;
    }

    public override bool OnBackButtonClicked()
    {
      // Try Again pushes a fresh connection step on top of this page rather than popping.
      // Returning false keeps the wizard's Back handler from also calling Pop.
      Controller.Push(new Step2.ConnectToServer(Data));
      return false;
    }

    public override Control GetMainContent()
    {
      // A new ErrorView is built on each call; the wizard calls this only when the step changes.
      return new Views.ErrorView(this);
    }
  }
}
