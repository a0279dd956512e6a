/*
 * Shows whether the step's license has expired or when it will, based on a days count from the
 * license data, and offers a link that pushes a SelectLicense step so the user can change the key.
 */
using ValidationClient.UI.ViewModels;
using Eto.Forms;
using System;

namespace ValidationClient.UI.Views
{
  class LicenseExpiringView : Panel
  {
    private LicenseExpiring m_step;

    public LicenseExpiringView(LicenseExpiring step)
    {
      m_step = step;
      // The count starts at 0, so zero or negative days, or a call that leaves it unchanged, pick
      // the "expired on" text; for example, 3 days gives "expires on".
      int days_to_expire = 0;
      step.UiModel.License.Data.DaysToLicenseExpire(ref days_to_expire);

      string s;
      if (days_to_expire <= 0)
        s = string.Format(Rhino.UI.Localization.LocalizeString("Your {0} license expired on {1}.", 460), step.UiModel.License.Product, step.UiModel.License.Data.DateToExpire?.ToString("d"));
      else
        s = string.Format(Rhino.UI.Localization.LocalizeString("Your {0} license expires on {1}.", 461), step.UiModel.License.Product, step.UiModel.License.Data.DateToExpire?.ToString("d"));

      var stack = new StackLayout() { HorizontalContentAlignment = HorizontalAlignment.Center, Spacing = 10 };
      stack.Items.Add(new StackLayoutItem(s, HorizontalAlignment.Center, false));
      var button = new LinkButton { Text = Rhino.UI.Localization.LocalizeString("Change your license key", 462) };
      button.Click += EnterLicenseButton_Click;
      stack.Items.Add(button);

      Content = stack;
    }

    private void EnterLicenseButton_Click(object sender, EventArgs e)
    {
      m_step.Controller.Push(new SelectLicense(m_step.UiModel));
    }
  }
}
