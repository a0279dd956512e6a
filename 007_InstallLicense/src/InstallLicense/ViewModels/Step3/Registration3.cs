/*
 * The last registration page: it shows Registration3View, saves the registration on Next, and
 * hands over to ValidateWithServer.
 */
using Rhino.UI;

namespace InstallLicense.ViewModels.Step3
{
    public class Registration3 : BaseValidationStep
    {
        public Registration3(ValidateData data) : base(data)
        {
            Title = Localization.LocalizeString("Registration Information", 42);
            NextButtonText = DefaultNextButtonText;
            BackButtonText = DefaultBackButtonText;
        }

        public override bool OnNextButtonClicked()
        {
            // Saved before the base handling runs, whatever the base then returns.
            Data.Registration.Save();
            return base.OnNextButtonClicked();
        }

        public override Eto.Forms.Control GetMainContent()
        {
            return new Views.Step3.Registration3View(this);
        }

        public override BaseValidationStep GetNextStep()
        {
            return new Step4.ValidateWithServer(Data);
        }
    }
}
