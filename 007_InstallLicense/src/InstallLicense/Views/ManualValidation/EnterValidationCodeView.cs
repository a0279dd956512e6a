/*
 * Panel for the manual validation-code step. It holds a text box bound to the step's
 * Data.ValidationCode and a link that restarts the wizard. The view keeps the step so the link
 * handler can reach its controller and shared data.
 */
using Eto.Drawing;
using Eto.Forms;
using Rhino.UI;
using System;
using System.Net.Sockets;
using System.ServiceModel;

namespace InstallLicense.Views.ManualValidation
{
  public class EnterValidationCodeView : Panel
  {
    /// <summary>
    /// Kept so onGetValidationCodeAutomatically can push the restart step through this step's
    /// controller.
    /// </summary>
    private ViewModels.ManualValidation.EnterValidationCode m_step;

    public EnterValidationCodeView(ViewModels.ManualValidation.EnterValidationCode step)
    {
      m_step = step;

      var default_size = SystemFonts.Default().Size;
      var gotoSite_color = Colors.MediumBlue;

      var rightClickHere = new LinkButton
      {
        Text = Localization.LocalizeString("Or, restart this validation wizard.", 426)
      };
      rightClickHere.Click += onGetValidationCodeAutomatically;

      var validateButton = new LinkButton
      {
        Text = step.Data.Product.ManualValidationUrl
      };
      validateButton.Click += (object sender, EventArgs e) =>
      {
        Application.Instance.Open(validateButton.Text);
      };

      var validationCode = new TextBox { Size = new Size(280, -1) };
      // Two-way binding through the data context: typing updates Data.ValidationCode, which
      // EnterValidationCode.OnNextButtonClicked then reads and may clear.
      validationCode.TextBinding.BindDataContext<ViewModels.ManualValidation.EnterValidationCode>(r => r.Data.ValidationCode, (r, val) => r.Data.ValidationCode = val);

      Content = new TableLayout
      {
        Rows =
        {
          new Eto.Forms.TableRow
          (
            new Eto.Forms.TableLayout
            {
              Rows =
              {
                new Eto.Forms.TableRow
                (
                  new TableCell{ Control= TableLayout.AutoSized (validationCode, null, true), }
                ),
                new Eto.Forms.TableRow
                (
                  new TableCell{ Control = TableLayout.AutoSized (rightClickHere, new Padding(30), true), }
                ),
                null
              }
            }
          )
        }
      };
    }

    /// <summary>
    /// Deletes the manual-validation setting before pushing Welcome, so the restarted wizard, and
    /// any later error details, no longer report manual validation.
    /// </summary>
    void onGetValidationCodeAutomatically(object sender, EventArgs e)
    {
      //Goto page1 of validation wizard
      Settings.DeleteSetting("ManualValidationInProgress");
      m_step.Controller.Push(new ViewModels.Step1.Welcome(m_step.Data));
    }
  }
}
