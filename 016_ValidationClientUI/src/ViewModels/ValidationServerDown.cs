using Rhino.UI;

namespace ValidationClient.UI.ViewModels
{
  /// <summary>
  /// The Internet answers but the validation server does not: Close, or Try Again from the connection.
  /// </summary>
  class ValidationServerDown : BaseValidationStep
  {
    public ValidationServerDown(Models.LicenseUiModel uiModel)
      : base(uiModel)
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
      Controller.Push(new ConnectToServer(UiModel));
      return false;
    }
  }
}
