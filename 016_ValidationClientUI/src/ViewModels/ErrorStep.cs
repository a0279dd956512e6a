/*
 * Wizard page shown when validation fails. It carries a friendly message, an optional detail
 * message and error code, the license's serial number and a support contact line, all for
 * ErrorView to display. Next, labelled Close, closes the wizard; Back, labelled Try Again,
 * restarts at ConnectToServer.
 */
using ValidationClient.UI.Views;
using Eto.Forms;
using Rhino.UI;

namespace ValidationClient.UI.ViewModels
{
  class ErrorStep : BaseValidationStep
  {
    public string DetailMessage
    {
      get;
      set;
    }

    public int ErrorCode
    {
      get;
      set;
    }

    public string SerialNumber
    {
      get;
      set;
    }

    public string SupportContact
    {
      get;
      set;
    }

    /// <summary>
    /// Localized instruction text that other steps, such as EnterValidationCode, pass in as the
    /// supportMessage argument.
    /// </summary>
    public static string DefaultSupportContact
    {
      get
      {
        return Localization.LocalizeString("Send the following information to support@teltera.com", 20);
      }
    }

    public ErrorStep(Models.LicenseUiModel uiModel, string friendlyMessage, string supportMessage)
      : base(uiModel)
    {
      Title = Localization.LocalizeString("Validation Failed", 57);
      NextButtonText = Localization.LocalizeString("Close", 59);
      BackButtonText = Localization.LocalizeString("Try Again", 59);
      Text = friendlyMessage;
      // Any exception while reading the license data is swallowed, which leaves SerialNumber null
      // so the error page can still be built.
      try
      {
        SerialNumber = uiModel.License.Data.ProductLicense;
      }
      catch
      {
      }
      SupportContact = supportMessage;
    }

    /// <summary>
    /// Overload for failures that also have a detail message and a numeric error code. The shorter
    /// overload leaves DetailMessage null and ErrorCode at 0.
    /// </summary>
    public ErrorStep(Models.LicenseUiModel uiModel, string friendlyMessage, string detailMessage, int errorCode, string supportMessage)
      : base(uiModel)
    {
      Title = Localization.LocalizeString("Validation Failed", 57);
      NextButtonText = Localization.LocalizeString("Close", 59);
      BackButtonText = Localization.LocalizeString("Try Again", 14);
      Text = friendlyMessage;
      DetailMessage = detailMessage;
      ErrorCode = errorCode;

      try
      {
        SerialNumber = uiModel.License.Data.ProductLicense;
      }
      catch
      {
      }
      SupportContact = supportMessage;
    }

    public override bool OnNextButtonClicked()
    {
      Controller.Close();
      return false;
    }

    public override bool OnBackButtonClicked()
    {
      // We're failing to connect to the server, so take us back to the first step of the registration process
      Controller.Push(new ConnectToServer(UiModel));
      // Returning false after pushing keeps the wizard on the restarted connection step.
      return false;
    }

    public override Control GetMainContent()
    {
      return new ErrorView(this);
    }
  }
}
