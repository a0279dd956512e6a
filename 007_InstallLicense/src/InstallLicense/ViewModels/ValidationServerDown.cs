/*
 * Wizard page shown when the validation servers do not answer. Close shuts the wizard through the
 * controller. Try Again pushes a new connect-to-server step with the same ValidateData, so the
 * attempt starts again from that step.
 */
using Eto.Forms;
using Rhino.UI;

namespace InstallLicense.ViewModels
{
  /// <summary>
  /// Provides the content for the wizard "ValidationServerDown" page
  /// </summary>
  public class ValidationServerDown : BaseValidationStep
  {
    public ValidationServerDown(ValidateData data, string validationServer)
      : base(data)
    {
      Title = Localization.LocalizeString("Validation Server Not Responding", 41);
      Text = Localization.LocalizeString("The TelteRa validation servers are not responding. We're working to fix it as fast as we can. Please try again later.", 44);
      BackButtonText = Localization.LocalizeString("Close", 48);
      NextButtonText = Localization.LocalizeString("Try Again", 60);
    }

    public override bool OnBackButtonClicked()
    {
      Controller.Close();
      return false;
    }

    public override bool OnNextButtonClicked()
    {
      Controller.Push(new Step2.ConnectToServer(Data));
      return false;
    }
  }
}
