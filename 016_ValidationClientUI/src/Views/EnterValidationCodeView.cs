/*
 * Shows a box for typing a validation code into the step's license data, with a link that restarts
 * the process by clearing a stored flag and pushing a ConnectToServer step onto the step's
 * controller.
 */
using Eto.Drawing;
using Eto.Forms;
using System;
using ValidationClient.UI.ViewModels;

namespace ValidationClient.UI.Views
{
  public class EnterValidationCodeView : Panel
  {
    EnterValidationCode m_step;
    internal EnterValidationCodeView(EnterValidationCode step)
    {
      m_step = step;

      var codeField = new TextBox()
      {
        Size = new Size(280, -1),
      };
      // OneWayToSource means typing writes the code into the model, but the box is not filled from
      // any code already there.
      codeField.TextBinding.BindDataContext<EnterValidationCode>((EnterValidationCode r) => r.UiModel.License.Data.ValidationCode, (r, val) => r.UiModel.License.Data.ValidationCode = val, mode: DualBindingMode.OneWayToSource);

      var serverValidateButton = new LinkButton { Text = Rhino.UI.Localization.LocalizeString("Or, restart this validation wizard.", 426) };
      serverValidateButton.Click += onGetValidationCodeAutomatically;
      var validateButton = new LinkButton { Text = "https://www.validation-portal.example/validate" };
      validateButton.Click += (sender, e) => { Eto.Forms.Application.Instance.Open(validateButton.Text); };

      Content = new TableLayout(
        new TableRow(new TableLayout(
          new TableRow(TableLayout.AutoSized(codeField, null, true)),
          new TableRow(TableLayout.AutoSized(serverValidateButton, new Padding(30), true)),
          null
        ))
      );
    }

    private void onGetValidationCodeAutomatically(object sender, System.EventArgs e)
    {
      // ErrorView reports "manual validation" whenever this setting is non-blank, so deleting it
      // first keeps an automatic restart from being reported as manual.
      Settings.DeleteSetting("ManualValidationInProgress");
      m_step.Controller.Push(new ConnectToServer(m_step.UiModel));
    }
  }
}
