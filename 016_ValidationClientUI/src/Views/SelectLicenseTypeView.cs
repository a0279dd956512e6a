/*
 * Builds the panel for a licensing step that lets the user choose how to license a product,
 * showing only the options whose flags are set in the product's capabilities. A choice either
 * finishes the step by writing UiModel.Result and closing the step's controller, or pushes a
 * further step (EnterLicenseKey or SetZooServer) onto the controller. All handlers share the
 * step's UiModel and change it before closing, so whatever reads the model after closing sees
 * those values.
 */
using Eto.Drawing;
using Eto.Forms;
using Rhino.PlugIns;
using Rhino.UI;
using System;
using System.Diagnostics;
using ValidationClient.UI.Models;
using ValidationClient.UI.ViewModels;
using ZooCommon;
using LicenseCapabilities = Rhino.PlugIns.LicenseCapabilities;

namespace ValidationClient.UI.Views
{
  internal class SelectLicenseTypeView : Panel
  {
    /// <summary>
    /// The step whose UiModel and Controller every click handler uses.
    /// </summary>
    SelectLicense m_step;
    public SelectLicenseTypeView(SelectLicense step)
    {
      m_step = step;
      var layout = new StackLayout { HorizontalContentAlignment = HorizontalAlignment.Center, Spacing = 10 };
      // The error message goes first, so it sits above every option.
      layout.Items.Add(new StackLayoutItem(step.UiModel.ErrorMessage, HorizontalAlignment.Center));

      var capabilities = step.UiModel?.ZooClientParameters?.Capabilities;

      // Returning here leaves Content unassigned, so not even the error message added above is
      // shown.
      if (capabilities == null)
        return;

      // Each flag test counts a flag as set only when all of its bits are present, and the tests
      // are independent, so several sections can appear together.
      if ((capabilities & LicenseCapabilities.SupportsRhinoAccounts) == LicenseCapabilities.SupportsRhinoAccounts)
      {
        // When a user is already logged in, the button text includes that user name.
        var loginButton = new Button { Text = step.UiModel.CloudZooUserIsLoggedIn ? string.Format(Localization.LocalizeString("Login as {0}", 420), step.UiModel.CloudZooLoggedInUserName) : Localization.LocalizeString("Login", 463) };
        loginButton.Click += OnLoginButtonClicked;
        layout.Items.Add(new StackLayoutItem(loginButton, HorizontalAlignment.Center));
        var l = new Label { Text = Localization.LocalizeString("or", 464) };
        layout.Items.Add(new StackLayoutItem(l, HorizontalAlignment.Center));

        // add "Login as someone else" button if we are logged in and logout action is present
        if (step.UiModel.CloudZooUserIsLoggedIn && step.UiModel.CloudZooLogoutAction != null)
        {
          var loginAsSomeoneElseButton = new LinkButton { Text = Localization.LocalizeString("Logout", 465) };
          loginAsSomeoneElseButton.Click += (sender, e) =>
          {
            // The logout action's return value decides the outcome: only on true does the link
            // hide itself and the button go back to plain Login text; on false nothing changes.
            if (step.UiModel.CloudZooLogoutAction())
            {
              loginAsSomeoneElseButton.Visible = false;
              loginButton.Text = Localization.LocalizeString("Login", 468);
            }
          };
          layout.Items.Add(loginAsSomeoneElseButton);
        }
      }

      if ((capabilities & LicenseCapabilities.CanBeSpecified) == LicenseCapabilities.CanBeSpecified)
      {
        var enterLicenseButton = new LinkButton { Text = Localization.LocalizeString("Enter your license key", 466) };
        enterLicenseButton.Click += OnEnterLicenseClicked;
        layout.Items.Add(enterLicenseButton);
        var useZooButton = new LinkButton { Text = Localization.LocalizeString("Use the Zoo", 467) };
        useZooButton.Click += OnUseTheZooClicked;
        layout.Items.Add(useZooButton);
      }

      if ((capabilities & LicenseCapabilities.CanBePurchased) == LicenseCapabilities.CanBePurchased)
      {
        var buyLicenseButton = new LinkButton { Text = Localization.LocalizeString("Buy a license key", 469) };
        buyLicenseButton.Click += OnBuyLicenseClicked;
        layout.Items.Add(buyLicenseButton);
      }

      if ((capabilities & LicenseCapabilities.CanBeEvaluated) == LicenseCapabilities.CanBeEvaluated)
      {
        // Evaluate is disabled once an expiry date exists and is at or before the current NTP
        // time; a null expiry leaves it enabled.
        var expiryDate = step.UiModel.License.Data.DateToExpire;
        var buyLicenseButton = new LinkButton { Text = Localization.LocalizeString("Evaluate", 470) };
        buyLicenseButton.Click += OnEvaluateClicked;
        layout.Items.Add(buyLicenseButton);
        if (expiryDate != null && expiryDate <= Time.NtpDateTimeNow())
          buyLicenseButton.Enabled = false;
      }

      Content = layout;
    }

    /// <summary>
    /// Sets Result to CloudZoo and SkipLoginPrompt before closing, leaving the actual login to
    /// whatever reads the model next.
    /// </summary>
    void OnLoginButtonClicked(object sender, EventArgs e)
    {
      m_step.UiModel.Result = LicenseUiModelResult.CloudZoo;
      m_step.UiModel.SkipLoginPrompt = true;
      m_step.Controller.Close();
    }

    void OnEnterLicenseClicked(object sender, EventArgs e)
    {
      m_step.Controller.Push(new EnterLicenseKey(m_step.UiModel));
    }

    void OnUseTheZooClicked(object sender, EventArgs e)
    {
      m_step.Controller.Push(new SetZooServer(m_step.UiModel));
    }

    /// <summary>
    /// Opens the purchase page with the product's license GUID appended and resets Result to
    /// Undefined, but does not close, so the user stays on this step.
    /// </summary>
    void OnBuyLicenseClicked(object sender, EventArgs e)
    {
      Application.Instance.Open("http://www.vendor.example/go/licenses/buy/" + m_step.UiModel.ZooClientParameters.LicenseGuid);
      m_step.UiModel.Result = LicenseUiModelResult.Undefined;
    }

    private void OnEvaluateClicked(object sender, EventArgs e)
    {
      LicenseData licenseData;
      // Checks the key already in the license data, with no extra input and DateTime.MinValue as
      // the date, passing in whether the validation grace period has expired at the current NTP
      // time.
      ValidateResult result = m_step.UiModel.ZooClientParameters.VerifyLicenseKey(m_step.UiModel.License.Data.ProductLicense, null, DateTime.MinValue, m_step.UiModel.License.IsLicenseValidationGracePeriodExpired(Time.NtpDateTimeNow()), out licenseData);
      switch (result)
      {
      // Both error results show the returned message; any other result falls through and the step
      // stays open.
      case ValidateResult.ErrorShowMessage:
      case ValidateResult.ErrorHideMessage:
        MessageBox.Show(licenseData.ErrorMessage);
        break;
      case ValidateResult.Success:
        // On success the model is filled in this order: the license data, the header plugin id,
        // owner and organization from the registration, the local host name as owner, the copied
        // plugin data, and last Result Standalone before the controller closes.
        m_step.UiModel.SetLicenseData(licenseData);
        m_step.UiModel.License.Header.PluginId = m_step.UiModel.ZooClientParameters.ProductGuid;
        m_step.UiModel.License.Data.RegisteredOwner = m_step.UiModel.Registration.Name;
        m_step.UiModel.License.Data.RegisteredOrganization = m_step.UiModel.Registration.Organization;
        m_step.UiModel.License.Owner = ZooClientSettings.LocalHostName();
        m_step.UiModel.License.CopyPluginLicenseData(licenseData, m_step.UiModel.ZooClientParameters);
        m_step.UiModel.Result = LicenseUiModelResult.Standalone;
        m_step.Controller.Close();
        break;
      }
    }

    private void OnQuitClicked(object sender, EventArgs e)
    {
      m_step.UiModel.Result = LicenseUiModelResult.Undefined;
      m_step.Controller.Close();
    }

  }
}
