/*
 * Shows an error step's message, a support instruction and a read-only block of details gathered
 * from the step and its UiModel, plus a button that copies that block to the clipboard. Each
 * detail becomes a "name: value;" line followed by CRLF, and any entry with a blank name or value
 * is left out, so only known facts such as the error code, contact data and keys appear.
 */
using System;
using System.Text;
using ValidationClient.UI.ViewModels;
using Eto.Forms;
using Eto.Drawing;

namespace ValidationClient.UI.Views
{
  public class ErrorView : Panel
  {
    const string SupportUrl = "http://www.vendor-portal.example/support";
    /// <summary>
    /// Example: name "code" with value 42 appends "code: 42;" and CRLF, while a null value or one
    /// whose ToString is whitespace appends nothing.
    /// </summary>
    void AddDetails(ref StringBuilder sb, string name, object value)
    {
      if (string.IsNullOrWhiteSpace(name))
        return;
      if (value == null)
        return;

      string sValue = value.ToString();
      if (string.IsNullOrWhiteSpace(sValue))
        return;

      sb.Append(name).Append(": ").Append(sValue).Append(";").Append("\r\n");
    }

    internal ErrorView(ErrorStep step)
    {
      var blue = Colors.DarkGray;

      string supportContact = Rhino.UI.Localization.LocalizeString("Please send the following information to support@vendor-portal.example for help.", 423);
      // A non-blank SupportContact on the step replaces the default localized instruction, and
      // this chosen text also drives the "to" line below.
      if (!string.IsNullOrWhiteSpace(step.SupportContact))
        supportContact = step.SupportContact;

      var supportWarning = new Label { Text = supportContact };
      var details_text = new TextArea() { ReadOnly = true, TextColor = blue, Size = new Size(200,150) };
      var message_text = new Label { Text = step.Text, TextAlignment = TextAlignment.Center };
      var clipboardButton = new Button { Text = Rhino.UI.Localization.LocalizeString("Copy to clipboard", 424) };
      var clipboard = new Clipboard();
      // The handler reads the details area when clicked, so the clipboard gets whatever text the
      // area holds at that moment.
      clipboardButton.Click += (sender, e) => {
        clipboard.Clear();
        clipboard.Text = details_text.Text;
      };

      StringBuilder details = new StringBuilder();
      string upgradeCdKey = step.Registration.UpgradeCDKey;
      string licenseKey = step.UiModel.License.Data.ProductLicense;

      // If the contact text mentions the sales address, in any letter case, that address is
      // listed; otherwise the support address is.
      if (supportContact.ToLowerInvariant().Contains("sales@vendor-portal.example"))
        AddDetails(ref details, "to", "sales@vendor-portal.example");
      else
        AddDetails(ref details, "to", "support@vendor-portal.example");
      AddDetails(ref details, "message", step.Text);
      AddDetails(ref details, "detail", step.DetailMessage);
      AddDetails(ref details, "code", step.ErrorCode);
      AddDetails(ref details, "country", step.UiModel.Registration.CountryId);
      AddDetails(ref details, "email", step.UiModel.Registration.EmailAddress);
      AddDetails(ref details, "phone", step.UiModel.Registration.Phone);

      AddDetails(ref details, "license key", licenseKey);
      AddDetails(ref details, "upgrade license key", upgradeCdKey);
      AddDetails(ref details, "validation code", step.UiModel.License.Data.ValidationCode);
      // This marker comes from the stored settings rather than from the step, so it appears
      // whenever the ManualValidationInProgress value is non-blank.
      if (!string.IsNullOrWhiteSpace(Settings.GetSetting("ManualValidationInProgress")))
        AddDetails(ref details, "manual validation", "true");

      details_text.Text = details.ToString();

      Content = new TableLayout
      {
        Spacing = new Size(10, 10),
        Rows =
        {
          message_text,
          supportWarning,
          details_text,
          TableLayout.AutoSized(clipboardButton, null, true),
          null
        }
      };
    }

  }
}
