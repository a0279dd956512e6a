/*
 * Error page panel that first shows only the step's message and a Get Help button. Pressing Get
 * Help swaps in a contact note, a read-only details box and a copy button. The details are built
 * once, in the constructor, from the step's error, the registration data, serial numbers parsed
 * from the CD key and the upgrade key, and the manual-validation setting.
 */
using Eto.Drawing;
using Eto.Forms;
using Rhino.UI;
using System;
using System.Text;
using System.Windows.Input;

namespace InstallLicense.Views
{
  public class ErrorView : Panel
  {
    const string SupportUrl = "http://www.vendor.example/support";

    /// <summary>
    /// Appends one "name: value;" line ending in CRLF. Nothing is appended when the name is blank,
    /// the value is null, or the value's text is blank. For example, "code" with 7 appends "code:
    /// 7;\r\n".
    /// </summary>
    private void AddDetails(ref StringBuilder sb, string name, object value)
    {
      if (string.IsNullOrWhiteSpace(name))
        return;
      if (value == null)
        return;
      var str = value.ToString();
      if (string.IsNullOrWhiteSpace(str))
        return;
      sb.Append(name).Append(": ").Append(str).Append(";").Append("\r\n");
    }

    public ErrorView(ViewModels.ErrorStep step)
    {
      Color c = Colors.DarkGray;

      // The localized default contact text is replaced by step.SupportContact whenever that value
      // is not blank.
      string contact_message = Localization.LocalizeString("Please send the following information to support@vendor.example for help.", 423);
      if (!string.IsNullOrWhiteSpace(step.SupportContact))
        contact_message = step.SupportContact;

      var contactSupport = new Label
      {
        Text = contact_message,
        Visible = false
      };

      var details_text = new TextArea()
      {
        ReadOnly = true,
        Size = new Size(200, 150),
        TextColor = c,
        Visible = false
      };

      var errorMessage = new Label()
      {
        Text = step.Text,
        TextAlignment = Eto.Forms.TextAlignment.Center
      };

      var copyToClipboard = new Button() { Text = Localization.LocalizeString("Copy to clipboard", 424), Visible = false };
      var getHelp = new Button() { Text = Localization.LocalizeString("Get Help", 425) };
      // This one-way switch to the help view cannot be undone, because the Get Help button hides
      // itself.
      getHelp.Click += (object sender, EventArgs e) =>
      {
        // Show the help ui.
        contactSupport.Visible = true;
        copyToClipboard.Visible = true;
        details_text.Visible = true;
        errorMessage.Visible = false;
        getHelp.Visible = false;
      };

      var clipboard = new Eto.Forms.Clipboard();
      copyToClipboard.Click += (object sender, EventArgs e) =>
      {
        // The clipboard is cleared before the text is set, so no earlier clipboard formats remain
        // alongside the details.
        clipboard.Clear();
        clipboard.Text = details_text.Text;
      };

      var sb = new StringBuilder();
      string sSerialNumber = "";
      string sUpgradeSerialNumber = "";
      // A key that fails to parse leaves its serial empty, and AddDetails then leaves out that
      // line.
      try
      {
        TelteRa.License.Key key = new TelteRa.License.Key(step.Data.CdKey);
        sSerialNumber = key.SerialNumber;
      }
      catch (TelteRa.License.BadLicenseException) { }
      catch (TelteRa.License.BadKeyException) { }
      try
      {
        TelteRa.License.Key key2 = new TelteRa.License.Key(step.Registration.UpgradeCDKey);
        sUpgradeSerialNumber = key2.SerialNumber;
      }
      catch (TelteRa.License.BadLicenseException) { }
      catch (TelteRa.License.BadKeyException) { }

      // The recipient line follows the contact text: it names the sales address when the contact
      // message contains it, and otherwise the support address.
      if (contact_message.ToLowerInvariant().Contains("sales@vendor.example"))
        AddDetails(ref sb, "to", "sales@vendor.example");
      else
        AddDetails(ref sb, "to", "support@vendor.example");

      AddDetails(ref sb, "message", step.Text);
      AddDetails(ref sb, "code", step.ErrorCode);
      AddDetails(ref sb, "country", step.Data.Registration.CountryId);
      AddDetails(ref sb, "email", step.Data.Registration.EmailAddress);
      AddDetails(ref sb, "phone", step.Data.Registration.Phone);
      AddDetails(ref sb, "serial number", sSerialNumber);
      AddDetails(ref sb, "upgrade serial number", sUpgradeSerialNumber);
      AddDetails(ref sb, "validation code", step.Data.ValidationCode);
      // The manual-validation line appears only while that setting is non-blank.
      // EnterValidationCodeView deletes the setting when the wizard is restarted.
      if (!string.IsNullOrWhiteSpace(Settings.GetSetting("ManualValidationInProgress")))
        AddDetails(ref sb, "manual validation", "true");

      details_text.Text = sb.ToString();

      Content = new TableLayout
      {
        Spacing = new Size(10, 10),
        Rows = { errorMessage, contactSupport, details_text, TableLayout.AutoSized(copyToClipboard, null, true), TableLayout.AutoSized(getHelp, null, true), null }
      };
    }
  }
}
