/*
 * Collects the e-mail address twice, checks it, and saves the registration before moving on. Both
 * text boxes bind to Registration through the data context, which must be this step for the
 * bindings to resolve. OnNextButtonClicked reads the values the boxes wrote.
 */
using Eto.Forms;
using Rhino.UI;
using Eto.Drawing;
using System.Net.Mail;

namespace InstallLicense.ViewModels.Step3
{
    public class EnterEmail : BaseValidationStep
    {
        public EnterEmail(ValidateData data) : base(data)
        {
            Title = Localization.LocalizeString("Enter your E-mail Address", 33);
            // The address is cleared each time the page is built, so the user types it again; the
            // confirmation field keeps its old value.
            data.Registration.EmailAddress = "";
            NextButtonText = DefaultNextButtonText;
        }

        public override Control GetMainContent()
        {
            var email_edit = new TextBox();
            email_edit.TextBinding.BindDataContext((EnterEmail r) => r.Registration.EmailAddress, (r, val) => r.Registration.EmailAddress = val);
            email_edit.Focus();
            var email_confirm_edit = new TextBox();
            email_confirm_edit.TextBinding.BindDataContext((EnterEmail r) => r.Registration.ConfirmEmailAddress, (r, val) => r.Registration.ConfirmEmailAddress = val);

            return new TableLayout
            {
                Rows =
                {
                    //row
                    new TableRow(
                        new TableCell(new Label
                        {
                            Text = Localization.LocalizeString("Email:", 73),
                            Style = "heading justified"
                        }, false),
                        new TableCell(email_edit, true)
                    ),
                    // padding
                    new TableRow(new TableCell(new Panel{Size = new Size(10, 10)})),
                    new TableRow(
                        new TableCell(new Label
                        {
                            Text = Localization.LocalizeString("Confirm Email:", 98),
                            Style = "heading justified"
                        }),
                        email_confirm_edit
                    ),
                    null
                }
            };
        }

        /// <summary>
        /// Checks run in order, and the first failure shows its message and returns false. The
        /// address must parse as a MailAddress (null, empty or malformed text throws), then the
        /// confirmation must parse, then the two must match.
        /// </summary>
        public override bool OnNextButtonClicked()
        {
            try
            {
                var address = new MailAddress(Registration.EmailAddress);
            }
            catch
            {
                MessageBox.Show(Application.Instance.MainForm, Localization.LocalizeString("Please enter your email address", 150), MessageBoxType.Information);
                return false;
            }
            try
            {
                var address = new MailAddress(Registration.ConfirmEmailAddress);
            }
            catch
            {
                MessageBox.Show(Application.Instance.MainForm, Localization.LocalizeString("Please confirm your email address", 72), MessageBoxType.Information);
                return false;
            }
            if (Registration.EmailAddress.ToLower() != Registration.ConfirmEmailAddress.ToLower())
            {
                MessageBox.Show(Application.Instance.MainForm, Localization.LocalizeString("Email addresses do not match.", 62), MessageBoxType.Information);
                return false;
            }
            // Saved only after all three checks pass.
            Data.Registration.Save();
            return true;
        }

        public override BaseValidationStep GetNextStep()
        {
            // Next leads back to ConnectToServer, which probes the servers again.
            return new Step2.ConnectToServer(Data);
        }
    }
}
