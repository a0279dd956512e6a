/*
 * A confirmation page reached from the skip registration link. It shows only a title and a prompt,
 * and Next starts ValidateWithServer.
 */
using Rhino.UI;

namespace InstallLicense.ViewModels.Step4
{
    public class ReadyToValidate : BaseValidationStep
    {
        public ReadyToValidate(ValidateData data) : base(data)
        {
            Title = Localization.LocalizeString("Ready to Validate", 45);
            Text = Localization.LocalizeString("Click next to validate now.", 46);
            NextButtonText = DefaultNextButtonText;
            BackButtonText = DefaultBackButtonText;
        }

        public override BaseValidationStep GetNextStep()
        {
            return new ValidateWithServer(Data);
        }
    }
}
