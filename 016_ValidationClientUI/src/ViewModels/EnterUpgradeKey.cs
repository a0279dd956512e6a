/*
 * Wizard step that asks for a license key from an earlier version as proof of upgrade eligibility,
 * binding a text box to the registration's UpgradeCDKey. On Next the key is checked against the
 * current product license through the client parameters; on failure the error is shown and the box
 * is cleared. GetNextStep goes straight to server validation when registration is skipped or a
 * name is already on file, and otherwise starts the registration pages.
 */
using System;
using System.Linq;
using Eto.Forms;
using Eto.Drawing;
using ValidationClient.UI.Views;
using Rhino.UI;

namespace ValidationClient.UI.ViewModels
{
  class EnterUpgradeKey : BaseValidationStep
  {
    TextBox m_upgrade_key_textbox;

    public EnterUpgradeKey(Models.LicenseUiModel uiModel)
      : base(uiModel)
    {
      Title = Localization.LocalizeString("Enter Previous Version License Key", 148);
      NextButtonText = DefaultNextButtonText;
    }

    public override bool OnNextButtonClicked()
    {
      string failureString = "";
      if (!UiModel.ZooClientParameters.VerifyPreviousVersionLicense(UiModel.License.Data.ProductLicense, Registration.UpgradeCDKey, out failureString))
      {
        MessageBox.Show(Application.Instance.MainForm, failureString, MessageBoxType.Error);
        // Because of the two-way binding, clearing the box also clears UpgradeCDKey, so a rejected
        // key is not kept in the registration.
        m_upgrade_key_textbox.Text = "";
        return false;
      }
      return true;
    }

    public override Control GetMainContent()
    {
      m_upgrade_key_textbox = new TextBox { Size = new Size(280, -1) };
      m_upgrade_key_textbox.TextBinding.BindDataContext<EnterUpgradeKey>(r => r.Registration.UpgradeCDKey, (r, val) => r.Registration.UpgradeCDKey = val);
      m_upgrade_key_textbox.Focus();

      string info_text = string.Format(Localization.LocalizeString("Enter a license key from a previous version of {0} to prove upgrade eligibility:", 421), UiModel.ZooClientParameters.ProductTitle);

      // Any initial error from the UI model is appended two line breaks below the instructions.
      if (!string.IsNullOrWhiteSpace(UiModel.InitialErrorMessage))
        info_text += "\r\n\r\n" + UiModel.InitialErrorMessage;

      var label = new Label { Text = Localization.LocalizeString("License key:", 422), Font = new Font(SystemFont.Bold) };

      return new StackLayout
      {
        Orientation = Orientation.Vertical,
        Spacing = 6,
        Items =
        {
          info_text,
          new Panel{Width = 10, Height = 12 },
          label,
          m_upgrade_key_textbox
        }
      };
    }

    public override BaseValidationStep GetNextStep()
    {
      if (UiModel.SkipRegistration || !String.IsNullOrEmpty(UiModel.Registration.Name))
        return new ValidateWithServer(UiModel);
      return new Registration1(UiModel);
    }
  }
}
