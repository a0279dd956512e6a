/*
 * Wizard page telling the user that the entered key already belongs to a Zoo server, named by
 * ExistingServerName. Close sets the result to Undefined and closes the wizard. A button, shown
 * only when the client parameters support accounts, sets ZooAutoDetect instead before closing.
 */
using System;
using Rhino;
using ValidationClient.UI.Views;
using Eto.Forms;
using Eto.Drawing;
using Rhino.PlugIns;
using Rhino.UI;
using ValidationClient.UI.Models;
using ZooCommon;
using LicenseCapabilities = Rhino.PlugIns.LicenseCapabilities;

namespace ValidationClient.UI.ViewModels
{
  class LicenseInClassicZoo : BaseValidationStep
  {
    /// <summary>
    /// Public so the code that creates the step can fill it in. It replaces the [SERVER_NAME]
    /// placeholder, and an empty value leaves a blank there.
    /// </summary>
    public string ExistingServerName = "";

    public LicenseInClassicZoo(Models.LicenseUiModel uiModel)
      : base(uiModel)
    {
      Title = string.Format(Localization.LocalizeString("Use the Zoo", 149), uiModel.ZooClientParameters.ProductTitle);
      NextButtonText = Localization.LocalizeString("Close", 5);
    }

    public override bool OnNextButtonClicked()
    {
      UiModel.Result = LicenseUiModelResult.Undefined;
      Controller.Close();
      return false;
    }

    public override Control GetMainContent()
    {
      var mainLayout = new StackLayout { Spacing = 10 };
      LicenseCapabilities? capabilities = UiModel?.ZooClientParameters?.Capabilities;
      // A null UiModel, null parameters or missing capabilities produce no content at all rather
      // than a partial page.
      if (!capabilities.HasValue)
        return null;

      string messageFmt = Localization.LocalizeString("The license key you entered has been added to a Zoo server: [SERVER_NAME].", 8);
      string message = messageFmt.Replace("[SERVER_NAME]", ExistingServerName);
      mainLayout.Items.Add(message);

      mainLayout.Items.Add(new Panel { Height = 20 });

      if (((capabilities & LicenseCapabilities.SupportsRhinoAccounts) != 0))
      {
        var loginButton = new Button { Text = Localization.LocalizeString("Use The Zoo", 9) };
        loginButton.Click += OnLoginButtonClicked;
        mainLayout.Items.Add(new StackLayoutItem(loginButton, HorizontalAlignment.Center));
      }

      return mainLayout;
    }

    private void OnLoginButtonClicked(object sender, EventArgs e)
    {
      UiModel.Result = LicenseUiModelResult.ZooAutoDetect;
      Controller.Close();
    }
  }
}
