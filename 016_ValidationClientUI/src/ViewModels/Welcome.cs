/*
 * First wizard page: counts the whole days left before online validation is due, measured by
 * network time, and picks its text from that count; its next step is always connecting to the
 * validation server.
 */
using System;
using Rhino.UI;
using ZooCommon;

namespace ValidationClient.UI.ViewModels
{
  /// <summary>
  /// First page: the days left to validate (until OnlineValidationRequiredBefore, by network time), then
  /// the connection to the validation server.
  /// </summary>
  class Welcome : BaseValidationStep
  {
    public Welcome(Models.LicenseUiModel uiModel) : base(uiModel)
    {
      Title = Localization.LocalizeString("Welcome to License Validation", 22);
      // The cast truncates and Max clamps, so 2.7 days left shows 2, and a passed deadline gives
      // 0, which selects the expired wording.
      var daysLeft = Math.Max(0, (int)(uiModel.License.Data.OnlineValidationRequiredBefore - Time.NtpDateTimeNow()).TotalDays);
      Text = daysLeft == 0
        ? string.Format(Localization.LocalizeString("Your license validation grace period has expired.\r\n\r\n{0} requires a valid license to run.", 23), uiModel.ZooClientParameters.ProductTitle)
        : string.Format(Localization.LocalizeString("You have {0} days to validate your license.\r\n\r\n{1} requires a valid license to run.", 24), daysLeft, uiModel.ZooClientParameters.ProductTitle);
      NextButtonText = DefaultNextButtonText;
    }

    public override BaseValidationStep GetNextStep()
    {
      return new ConnectToServer(UiModel);
    }
  }
}
