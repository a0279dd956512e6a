/*
 * The second registration page, reached from Registration1; it shows Registration2View and leads
 * on to Registration3.
 */
using Rhino.UI;

namespace InstallLicense.ViewModels.Step3
{
    public class Registration2 : BaseValidationStep
    {
        public Registration2(ValidateData data) : base(data)
        {
            Title = Localization.LocalizeString("Registration Information", 39);
            NextButtonText = DefaultNextButtonText;
            BackButtonText = DefaultBackButtonText;
        }

        public override bool OnNextButtonClicked()
        {
            // Saves before the base handling runs, whatever the base then returns.
            Data.Registration.Save();
            return base.OnNextButtonClicked();
        }

        public override Eto.Forms.Control GetMainContent()
        {
            return new Views.Step3.Registration2View(this);
        }

        public override BaseValidationStep GetNextStep()
        {
            return new Registration3(Data);
        }
    }
}
