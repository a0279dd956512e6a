/*
 * Wizard page telling the user that the entered key is on a cloud account and offering to log in.
 * Close sets the result to Undefined. The login button instead sets the CloudZoo result, asks to
 * skip the login prompt and swaps in a fresh cloud-node license before closing. When capabilities
 * allow accounts, the page shows the login button, a link to manage licenses and, if a user is
 * logged in and a logout action exists, a logout link.
 */
using System;
using Eto.Forms;
using Eto.Drawing;
using Rhino;
using Rhino.PlugIns;
using Rhino.UI;
using ValidationClient.UI.Views;
using ValidationClient.UI.Models;
using ZooCommon;
using LicenseCapabilities = Rhino.PlugIns.LicenseCapabilities;

namespace ValidationClient.UI.ViewModels
{
  class LicenseInCloudZoo : BaseValidationStep
  {
    public LicenseInCloudZoo(Models.LicenseUiModel uiModel)
      : base(uiModel)
    {
      Title = string.Format(Localization.LocalizeString("Login to Continue", 149), uiModel.ZooClientParameters.ProductTitle);
      NextButtonText = Localization.LocalizeString("Close", 16);
    }

    public override bool OnNextButtonClicked()
    {
      UiModel.Result = LicenseUiModelResult.Undefined;
      Controller.Close();
      return false;
    }

    public override Control GetMainContent()
    {
      var mainLayout =  new StackLayout { Spacing = 10 };
      LicenseCapabilities? capabilities = UiModel?.ZooClientParameters?.Capabilities;
      if (!capabilities.HasValue)
        return null;

      mainLayout.Items.Add(Localization.LocalizeString("The license key you entered has been added to a Rhino account.", 17));

      mainLayout.Items.Add(new Panel { Height = 20 });

      if (((capabilities & LicenseCapabilities.SupportsRhinoAccounts) != 0))
      {
        // The button names the logged-in user when there is one; otherwise it reads plain Login.
        var loginButton = new Button { Text = UiModel.CloudZooUserIsLoggedIn ? string.Format(Localization.LocalizeString("Login as {0}", 21), UiModel.CloudZooLoggedInUserName) : Localization.LocalizeString("Login", 463) };
        loginButton.Click += OnLoginButtonClicked;
        mainLayout.Items.Add(new StackLayoutItem(loginButton, HorizontalAlignment.Center));

        if (UiModel.CloudZooUserIsLoggedIn && UiModel.CloudZooLogoutAction != null)
        {
          var orLabel = new Label { Text = Localization.LocalizeString("or", 464) };
          mainLayout.Items.Add(new StackLayoutItem(orLabel, HorizontalAlignment.Center));

          var loginAsSomeoneElseButton = new LinkButton { Text = Localization.LocalizeString("Logout", 36) };
          loginAsSomeoneElseButton.Click += (object sender, EventArgs e) =>
          {
            // The page changes only when the logout action reports success: the link and its "or"
            // label are hidden and the button reverts to plain Login. A failed logout leaves the
            // page as it was.
            if(UiModel.CloudZooLogoutAction.Invoke())
            {
              loginAsSomeoneElseButton.Visible = false;
              orLabel.Visible = false;
              loginButton.Text = Localization.LocalizeString("Login", 40);
            }
          };
          mainLayout.Items.Add(new StackLayoutItem(loginAsSomeoneElseButton, HorizontalAlignment.Center));
        }

        mainLayout.Items.Add(new StackLayoutItem(new Label { Text = Localization.LocalizeString("or", 464) }, HorizontalAlignment.Center));
        var manageLicensesButton = new LinkButton { Text = Localization.LocalizeString("Manage your Rhino account licenses", 61) };
        mainLayout.Items.Add(new StackLayoutItem(manageLicensesButton, HorizontalAlignment.Center));
        manageLicensesButton.Click += (object sender, EventArgs e) => Application.Instance.Open("https://accounts.example/licenses");
      }
      return mainLayout;
    }

    private void OnLoginButtonClicked(object sender, EventArgs e)
    {
      UiModel.Result = LicenseUiModelResult.CloudZoo;
      UiModel.SkipLoginPrompt = true;
      // Replacing the license with a new object marked as a cloud node drops the data of the key
      // that was entered.
      UiModel.License = new ZooCommon.ZooLicense();
      UiModel.License.NodeType = LicenseNodeType.CloudZoo;
      Controller.Close();
    }
  }
}
