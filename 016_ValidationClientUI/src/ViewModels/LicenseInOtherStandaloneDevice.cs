/*
 * Failure page for a license key already in use on another device. It explains the conflict, may
 * link to moving the license to an account, and closes the wizard.
 */
using Eto.Forms;
using Rhino.Collections;
using System.Diagnostics;
using ValidationClient.UI.Models;

namespace ValidationClient.UI.ViewModels
{
  class LicenseInOtherStandaloneDevice : BaseValidationStep
  {
    /// <summary>
    /// Set by the caller before the page is shown; it is appended unchanged as the host value in
    /// the link's query string.
    /// </summary>
    public string ExistingDeviceName = "";
    public LicenseInOtherStandaloneDevice(LicenseUiModel uiModel)
      : base(uiModel)
    {
      Title = string.Format(Rhino.UI.Localization.LocalizeString("Validation Failed", 149), uiModel.ZooClientParameters.ProductTitle);
      this.NextButtonText = Rhino.UI.Localization.LocalizeString("Close", 62);
    }
    public override bool OnNextButtonClicked()
    {
      // Undefined is recorded as the wizard's result before closing, and returning false stops the
      // form from pushing a next step.
      UiModel.Result = LicenseUiModelResult.Undefined;
      Controller.Close();
      return false;
    }

    public override Control GetMainContent()
    {
      var panel = new StackLayout { Spacing = 10 };
      var capabilities = UiModel?.ZooClientParameters?.Capabilities;
      // Without known capabilities the page shows no content.
      if (!capabilities.HasValue)
        return null;

      panel.Items.Add(Rhino.UI.Localization.LocalizeString("Unable to validate. The license key you entered is in use on another computer. To use it on more than one computer, add the license to your Rhino account.", 72));
      panel.Items.Add(new Panel { Height = 20 });

      if ((capabilities & Rhino.PlugIns.LicenseCapabilities.SupportsRhinoAccounts) != 0)
      {
        var link = new LinkButton { Text = Rhino.UI.Localization.LocalizeString("Use your license on multiple computers...", 99) }; 
        panel.Items.Add(new StackLayoutItem(link, HorizontalAlignment.Center));
        link.Click += (sender, e) => Application.Instance.Open("https://www.licensing.example/licenses/from-standalone" + "?host=" + ExistingDeviceName);
      }
      return panel;
    }
  }
}
