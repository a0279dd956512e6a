/*
 * First wizard step: its message depends on the grace period in ValidateData, and the next step is
 * EnterEmail.
 */
using System;
using Eto.Forms;
using InstallLicense.ViewModels.Step3;
using TelteRa.License;
using Rhino.UI;

namespace InstallLicense.ViewModels.Step1
{
  // WIZARD STEP #1
  public class Welcome : BaseValidationStep
  {
    public Welcome(ValidateData data) : base(data)
    {
      Title = Localization.LocalizeString("Welcome to License Validation", 22);
      // Zero days left selects the expired wording; any other count, e.g. 5, is inserted into the
      // days-left message.
      Text = Data.GracePeriodDaysLeft == 0
        ? string.Format(Localization.LocalizeString("Your license validation grace period has expired.\r\n\r\n{0} requires a valid license to run.", 23), Data.Product.Name)
        : string.Format(Localization.LocalizeString("You have {0} days to validate your license.\r\n\r\n{1} requires a valid license to run.", 24), Data.GracePeriodDaysLeft, Data.Product.Name);
      NextButtonText = DefaultNextButtonText;
    }

    public override Control GetHelpContent()
    {
      // Returns no help control, so the base link button is not shown for this step.
      return null;
    }

    public override void OnLinkClicked()
    {
      // Records today's date as RemindAfter, reports the license as valid and closes the wizard.
      Settings.SaveSetting("RemindAfter", DateTime.Now.ToString("yyyy-MM-dd"));
      Data.ExitCode = ValidationStatus.ValidLicense;
      Controller.Close();
    }

    public override void OnShown()
    {
      base.OnShown();
    }

    public override BaseValidationStep GetNextStep()
    {
      return new EnterEmail(Data);
    }

  }
}
