/*
 * Builds a scrollable form for the EnterLicenseKey step that collects a name, an email address
 * with confirmation and a masked license key, all feeding the step's UiModel. The name and email
 * boxes come from ValidatingTableLayout helpers, and the key box is bound through the data
 * context. Validate checks the table, the matching emails and the email shape, then verifies the
 * key through the client parameters and, on success, copies license and owner data into the
 * UiModel.
 */
using System;
using ValidationClient.UI.ViewModels;
using Eto.Drawing;
using Eto.Forms;
using Rhino.PlugIns;
using System.Text.RegularExpressions;
using System.ComponentModel;
using ZooCommon;

namespace ValidationClient.UI.Views
{
  class EnterLicenseKeyView : Panel
  {
    EnterLicenseKey m_step;
    ValidationClient.UI.ValidatingTableLayout m_table;
    TextBox m_email_textbox;
    TextBox m_confirm_email_textbox;
    MaskedTextBox m_license_key_textbox;

    public EnterLicenseKeyView(EnterLicenseKey step)
    {
      m_step = step;
      m_table = new ValidationClient.UI.ValidatingTableLayout() { Padding=new Padding(5), Spacing=new Size(5,5) };

      Content = new Scrollable
      {
        Border = BorderType.None,
        Content = m_table
      };

      //============= user information

      m_table.AddTextRow(Rhino.UI.Localization.LocalizeString("Name:", 455), r => r.Registration.Name, (r, val) => r.Registration.Name = val, () => true);
      m_email_textbox = m_table.TextBox(r => r.Registration.EmailAddress, (r, val) => r.Registration.EmailAddress = val, () => true);
      m_email_textbox.TextChanging += onEmailTextChanging;
      // The confirm box passes null as its getter, so it writes to the model but is never filled
      // from it; the constructor sets its text directly at the end.
      m_confirm_email_textbox = m_table.TextBox(null, (r, val) => r.Registration.ConfirmEmailAddress = val, () => true);
      m_confirm_email_textbox.TextChanging += onEmailTextChanging;

      //============= license key

      m_license_key_textbox = new MaskedTextBox();
      m_license_key_textbox.TextBinding.BindDataContext<BaseValidationStep>((r) => r.UiModel.License.Data.ProductLicense, (r, val) => r.UiModel.License.Data.ProductLicense = val);
      m_license_key_textbox.Provider = new FixedMaskedTextProvider(m_step.UiModel.ZooClientParameters.LicenseEntryTextMask);
      m_license_key_textbox.TextChanging += licenseKeyTextChanging;


      m_table.AddRow(Rhino.UI.Localization.LocalizeString("email:", 456), m_email_textbox);
      m_table.AddRow(Rhino.UI.Localization.LocalizeString("Confirm email:", 457), m_confirm_email_textbox);
      m_table.AddRow(Rhino.UI.Localization.LocalizeString("License Key:", 458), m_license_key_textbox);

      m_table.Rows.Add(null);

      m_step.UiModel.Registration.Load();
      m_email_textbox.Text = m_step.UiModel.Registration.EmailAddress;
      m_confirm_email_textbox.Text = m_step.UiModel.Registration.ConfirmEmailAddress;
    }

    /// <summary>
    /// e.Text is the text being inserted, so a change that inserts more than one character at once,
    /// such as a paste, is rejected, while typing a single character or deleting passes.
    /// </summary>
    private void onEmailTextChanging(object sender, TextChangingEventArgs e)
    {
      // don't let anyone paste in a ton of nonsense
      if (e.Text.Length > 1)
        e.Cancel = true;
    }

    private void licenseKeyTextChanging(object sender, TextChangingEventArgs e)
    {
      MaskedTextBox control = sender as MaskedTextBox;
      if (control == null)
        return;
      // If the inserted text would run past the mask length from the caret, the edit is cancelled
      // and the whole box is replaced with the trimmed insert. For example, a mask of 20
      // characters, a caret at 5 and a 20-character paste give 25 > 20, so the pasted key replaces
      // the entry.
      if (e.Text.Length + control.CaretIndex > m_step.UiModel.ZooClientParameters.LicenseEntryTextMask.Length)
      {
        control.Text = e.Text.Trim();
        e.Cancel = true;
      }
    }

    /// <summary>
    /// Checks run in order and stop at the first failure, which returns false, mostly after showing
    /// a message box.
    /// </summary>
    public bool Validate()
    {
      if (!m_table.Validate())
        return false;

      if (m_email_textbox.Text != m_confirm_email_textbox.Text)
      {
        MessageBox.Show(this, Rhino.UI.Localization.LocalizeString("The email addresses you entered do not match.", 459), MessageBoxType.Error);
        return false;
      }

      Regex regexEmail = new Regex(".+\\@.+\\..+");
      if (!regexEmail.IsMatch(m_email_textbox.Text))
      {
        string message = string.Format(Rhino.UI.Localization.LocalizeString("'{0}' is not a valid email address.", 443), m_email_textbox.Text);
        MessageBox.Show(this, message, MessageBoxType.Error);
        return false;
      }

      LicenseData licdata;
      ValidateResult valres = m_step.UiModel.ZooClientParameters.VerifyLicenseKey(m_step.UiModel.License.Data.ProductLicense, null, System.DateTime.MinValue, m_step.UiModel.License.IsLicenseValidationGracePeriodExpired(ZooCommon.Time.NtpDateTimeNow()), out licdata);
      switch (valres)
      {
        case ValidateResult.ErrorHideMessage:
          // ErrorHideMessage returns false without any dialog, unlike ErrorShowMessage.
          return false;
        case ValidateResult.ErrorShowMessage:
          MessageBox.Show("License is not valid.", MessageBoxType.Information);
          return false;
        case ValidateResult.Success:
          {
            // The verified data is stored first; then the header plugin id, owner name,
            // organization and host name are filled in before CopyPluginLicenseData applies the
            // same result with the client parameters.
            m_step.UiModel.SetLicenseData(licdata);

            m_step.UiModel.License.Header.PluginId = m_step.UiModel.ZooClientParameters.ProductGuid;
            m_step.UiModel.License.Data.RegisteredOwner = m_step.UiModel.Registration.Name;
            m_step.UiModel.License.Data.RegisteredOrganization = m_step.UiModel.Registration.Organization;
            m_step.UiModel.License.Owner = ZooCommon.ZooClientSettings.LocalHostName();
            m_step.UiModel.License.CopyPluginLicenseData(licdata, m_step.UiModel.ZooClientParameters);
          }
          break;
      }

      return true;
    }
  }
}
