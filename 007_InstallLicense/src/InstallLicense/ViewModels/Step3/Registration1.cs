/*
 * The first registration page. Next saves the registration only when the Registration1View shown
 * validates, and a link lets the user skip registration altogether.
 */
using Rhino.UI;

namespace InstallLicense.ViewModels.Step3
{
    public class Registration1 : BaseValidationStep
    {
        public Registration1(ValidateData data) : base(data)
        {
            Title = Localization.LocalizeString("Registration Information", 35);
            NextButtonText = DefaultNextButtonText;
            BackButtonText = DefaultBackButtonText;
            LinkText = Localization.LocalizeString("Skip Registration", 38);
        }

        /// <summary>
        /// Each showing resets the skip flag, so coming back here after skipping turns registration
        /// back on.
        /// </summary>
        public override void OnShown()
        {
            Data.SkipRegistration = false;
            base.OnShown();
        }

        public override void OnLinkClicked()
        {
            Data.SkipRegistration = true;
            // Skipping jumps straight to ReadyToValidate, past Registration2 and Registration3,
            // and nothing is saved.
            Controller.Push(new Step4.ReadyToValidate(Data));
        }

        public override bool OnNextButtonClicked()
        {
            var control = Controller.MainContent as Views.Step3.Registration1View;
            if (control != null)
            {
                if (control.Validate())
                {
                    Data.Registration.Save();
                    return true;
                }
                return false;
            }
            // When the main content is not a Registration1View, the base handles the click
            // unchanged.
            return base.OnNextButtonClicked();
        }

        public override Eto.Forms.Control GetMainContent()
        {
            return new Views.Step3.Registration1View(this);
        }

        public override BaseValidationStep GetNextStep()
        {
            return new Registration2(Data);
        }
    }
}
