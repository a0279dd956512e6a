/*
 * A wizard page shown when the connection probe reaches no server at all. Its back button opens
 * the manual validation page and its next button runs the connection probe again. Each handler
 * pushes that page itself and returns false.
 */
using Eto.Forms;
using InstallLicense.ViewModels.ManualValidation;
using Rhino.UI;

namespace InstallLicense.ViewModels
{
    public class ServerNotFoundStep : BaseValidationStep
    {
        public ServerNotFoundStep(ValidateData data, string validationServer) : base(data)
        {
            Title = Localization.LocalizeString("Unable to connect to the Validation Server", 29);
            Text = string.Format(Localization.LocalizeString("Please verify that your computer is connected to the Internet, and that a firewall is not preventing access to the Internet, then try again.\r\n\r\nContact your system administrator for help.", 30), validationServer);
            BackButtonText = Localization.LocalizeString("Get Validation Code Manually", 31);
            NextButtonText = Localization.LocalizeString("Try Again", 32);
        }

        public override bool OnBackButtonClicked()
        {
            // The manual path gets the same ValidateData, so details entered so far go along with
            // it.
            Controller.Push(new ValidateManually(Data));
            return false;
        }

        public override bool OnNextButtonClicked()
        {
            Controller.Push(new Step2.ConnectToServer(Data));
            return false;
        }
    }
}
