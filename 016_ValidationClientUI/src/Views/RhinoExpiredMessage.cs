/*
 * Shows a dialog for an expired license or an expired WIP build, choosing its title, text and
 * buttons from the Mode passed in. Each button handler records a DialogResult in the public Result
 * field and then closes the dialog, so a caller reads Result once the dialog has closed.
 */
using Eto.Forms;
using Rhino;
using Rhino.Runtime;
using Rhino.UI;
using System;
using System.Collections.Generic;
using System.Diagnostics;

namespace ValidationClient.UI.Views
{
  class RhinoExpiredMessage : CustomMessageBox
  {
    /// <summary>
    /// Starts as Yes, so closing the window without pressing any button reports Yes.
    /// </summary>
    public DialogResult Result = DialogResult.Yes;

    public RhinoExpiredMessage(Mode mode)
    {
      Topmost = true;
      // Collected here and handed to SetButtons, which clears the button row, adds these in order
      // and makes the given button the default.
      List<TextControl> buttons = new List<TextControl>();
      switch (mode)
      {
      case Mode.ClassicProduction:
        Title = Localization.LocalizeString("License Expired", 433);
        var layout = new StackLayout();
        var label1 = new Label { Text = Localization.LocalizeString("Your Rhino license has expired.\r\n\r\nRhino will no longer save or load third-party plug-ins.", 434) };
        layout.Items.Add(label1);
        var enter_license_button = new LinkButton { Text = Localization.LocalizeString("Change your license key", 435) };
        enter_license_button.Click += EnterLicenseButton_Click;
        layout.Items.Add(enter_license_button);
        Content = layout;
        var ok_button = new Button { Text = Localization.LocalizeString("Run Without Saving", 450) };
        ok_button.Click += ContinueButton_Click;
        buttons.Add(ok_button);
        // Run Without Saving is the default button and takes focus.
        SetButtons(buttons, ok_button);
        break;
      // In this mode, Close Rhino is the only choice that reports No; Download reports Yes.
      case Mode.WipExpired:
        Title = Localization.LocalizeString("WIP Expired", 451);
        var label2 = new Label { Text = Localization.LocalizeString("This build of Rhino WIP is expired.\r\n\r\nPlease download and install the latest build.", 452) };
        Content = label2;
        var quit_button = new LinkButton { Text = Localization.LocalizeString("Close Rhino", 453) };
        quit_button.Click += QuitButton_Click;
        buttons.Add(quit_button);
        var download_button = new Button { Text = Localization.LocalizeString("Download", 454) };
        download_button.Click += DownloadButton_Click;
        buttons.Add(download_button);
        SetButtons(buttons, download_button);
        break;
      default:
        // Any Mode other than these two throws, so the dialog can be built only for these two
        // cases.
        throw new NotImplementedException();
      }
    }

    private void EnterLicenseButton_Click(object sender, EventArgs e)
    {
      // Opens Rhino's license prompt with this dialog as owner, then reports Yes whatever the user
      // did in that prompt.
      RhinoApp.AskUserForRhinoLicense(true, this);
      Result = DialogResult.Yes;
      Close();
    }

    private void QuitButton_Click(object sender, EventArgs e)
    {
      // This is the only handler that sets No.
      Result = DialogResult.No;
      Close();
    }
    private void ContinueButton_Click(object sender, EventArgs e)
    {
      Result = DialogResult.Yes;
      Close();
    }

    private void DownloadButton_Click(object sender, EventArgs e)
    {
      Application.Instance.Open("http://www.vendor.example/download/rhino/wip");
      Result = DialogResult.Yes;
      Close();
    }
  }
}
