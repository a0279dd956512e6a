using Eto.Forms;
using Rhino.UI;
using ValidationClient.UI.Models;
using ValidationClient.UI.Views;

namespace ValidationClient.UI.ViewModels
{
  /// <summary>
  /// Use the Zoo: automatic detection or a server name. Continue hands the choice (ZooDetectionMethod and
  /// ZooServerName) to the caller, which finds the Zoo server.
  /// </summary>
  class SetZooServer : BaseValidationStep
  {
    public SetZooServer(LicenseUiModel uiModel) : base(uiModel)
    {
      Title = Localization.LocalizeString("Use the Zoo", 467);
      NextButtonText = DefaultNextButtonText;
      BackButtonText = DefaultBackButtonText;
    }

    /// <summary>A manual choice needs a server name; otherwise the wizard closes with ZooAutoDetect.</summary>
    public override bool OnNextButtonClicked()
    {
      if (UiModel.ZooDetectionMethod == ZooDetectionMethod.Manual && string.IsNullOrWhiteSpace(UiModel.ZooServerName))
      {
        Rhino.UI.Dialogs.MessageBoxError(Controller, Localization.LocalizeString("Please enter the name or IP address of the Zoo server.", 7));
        return false;
      }
      UiModel.Result = LicenseUiModelResult.ZooAutoDetect;
      Controller.Close();
      return false;
    }

    public override Control GetMainContent()
    {
      return new SetZooServerView(this);
    }
  }
}
