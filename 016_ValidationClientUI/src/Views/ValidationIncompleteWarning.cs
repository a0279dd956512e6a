/*
 * Defines CustomMessageBox, a dialog with a padded white body panel above a horizontal row of
 * buttons, and ValidationIncompleteWarning, which uses it to tell the user when a license must be
 * validated online. Subclasses put their message into Content and call SetButtons; the warning's
 * handlers set Result to Yes for Validate Now or No for Ask me later and then close.
 */
using Eto.Drawing;
using Eto.Forms;
using Rhino.UI;
using System;
using System.Collections.Generic;
using ValidationClient.UI.Models;
using ZooCommon;

using System.Linq;
namespace ValidationClient.UI.Views
{
  internal class CustomMessageBox : Dialog
  {
    Panel m_body;
    StackLayout m_button_layout;
    /// <summary>
    /// Hides Dialog.Content, so code that assigns Content through this type fills only the body
    /// panel, not the whole dialog.
    /// </summary>
    public Control Content
    {
      get { return m_body.Content; }
      set { m_body.Content = value; }
    }

    public List<TextControl> buttons {  get; set;  }
    protected void SetButtons(List<TextControl> buttons, Button defaultButton)
    {
      // Clearing first means calling SetButtons again replaces the row instead of adding to it.
      m_button_layout.Items.Clear();
      foreach (var button in buttons)
        m_button_layout.Items.Add(button);
      // With a null default button, no default is set and focus is not moved.
      if (defaultButton != null)
      {
        DefaultButton = defaultButton;
        defaultButton.Focus();
      }
    }

    public CustomMessageBox()
    {

      var layout = new StackLayout { Orientation = Orientation.Vertical, HorizontalContentAlignment = HorizontalAlignment.Center };
      m_body = new Panel { BackgroundColor = Color.FromArgb(255, 255, 255, 255), Padding = 40 };
      layout.Items.Add(m_body);
      m_button_layout = new StackLayout
      {
        Orientation = Orientation.Horizontal,
        VerticalContentAlignment = VerticalAlignment.Center,
        Padding = 10,
        Spacing = 10
      };
      layout.Items.Add(m_button_layout);
      // base.Content must be used here because Content on this type refers to the body panel.
      base.Content = layout;
    }
  }

  internal class ValidationIncompleteWarning : CustomMessageBox
  {
    /// <summary>
    /// Starts as Yes, so closing the dialog without using a button reports Yes.
    /// </summary>
    public DialogResult Result = DialogResult.Yes;

    public ValidationIncompleteWarning(LicenseUiModel uiModel)
    {
      Topmost = true;

      Title = Localization.LocalizeString("Validation Required", 473);
      List<TextControl> buttons = new List<TextControl>();
      var quit_button = new LinkButton { Text = Localization.LocalizeString("Ask me later", 474) };
      quit_button.Click += QuitButton_Click;
      buttons.Add(quit_button);
      var run_button = new Button { Text = Localization.LocalizeString("Validate Now", 475) };
      run_button.Click += ContinueButton_Click;
      buttons.Add(run_button);
      // Validate Now is the default button and takes focus.
      SetButtons(buttons, run_button);

      // Whole days are truncated toward zero and clamped at zero: 2.9 days left gives 2, while 0.5
      // days or a deadline already past gives 0 and the "now" message.
      var daysLeft = uiModel.License.Data.OnlineValidationRequiredBefore - Time.NtpDateTimeNow();
      var days = Math.Max(0, (int)daysLeft.TotalDays);
      var message = String.Format(Localization.LocalizeString("You must validate your {0} license now.", 476), uiModel.License.Header.ProductTitle);
      // Only a positive day count switches to the message that names the number of days.
      if (days > 0)
        message = String.Format(Localization.LocalizeString("You must validate your {0} license in the next {1} days.", 477), uiModel.License.Header.ProductTitle, days);
      Content = new Label { Text = message };
    }

    private void QuitButton_Click(object sender, EventArgs e)
    {
      Result = DialogResult.No;
      Close();
    }

    private void ContinueButton_Click(object sender, EventArgs e)
    {
      Result = DialogResult.Yes;
      Close();
    }
  }
}
