/*
 * Page shown when the validation server cannot be reached, with the UI model's initial error
 * appended to the connection advice. Back offers manual validation through ValidateManually, and
 * Next, labelled Try Again, pushes ConnectToServer. Both return false after pushing.
 */
using ValidationClient.UI.Views;
using Eto.Forms;
using Eto.Drawing;
using Rhino;
using Rhino.PlugIns;
using Rhino.UI;

namespace ValidationClient.UI.ViewModels
{
  class ServerNotFoundStep : BaseValidationStep
  {
    public ServerNotFoundStep(Models.LicenseUiModel uiModel)
      : base(uiModel)
    {
      Title = Localization.LocalizeString("Unable to connect to the Validation Server", 29);

      string text = string.Format(Localization.LocalizeString("Please verify that your computer is connected to the Internet, and that a firewall is not preventing access to the Internet, then try again.\r\n\r\nContact your system administrator for help.", 30), uiModel.ValidationServer);
      text += "\r\n\r\n" + UiModel.InitialErrorMessage;
      Text = text;

      BackButtonText = Localization.LocalizeString("Get Validation Code Manually", 31);
      NextButtonText = Localization.LocalizeString("Try Again", 32);
    }

    public override bool OnBackButtonClicked()
    {
      Controller.Push(new ValidateManually(UiModel));
      return false;
    }

    public override bool OnNextButtonClicked()
    {
      Controller.Push(new ConnectToServer(UiModel));
      return false;
    }
  }
}
