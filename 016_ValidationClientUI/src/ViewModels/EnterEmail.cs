/*
 * Wizard step that asks for an email address twice and binds both text boxes to the shared
 * registration model. On Next it checks that the two addresses match and are not empty, then
 * copies the address into the license data and saves the registration. Unless the UI model says
 * the wizard was called from the Zoo, the constructor blanks both addresses so the user starts
 * with empty fields. After a successful Next, GetNextStep returns the NextStep property if a
 * caller set one, and otherwise a new ValidateWithServer step.
 */
using ValidationClient.UI.Views;
using Eto.Forms;
using Eto.Drawing;
using Rhino.PlugIns;
using Rhino.UI;

namespace ValidationClient.UI.ViewModels
{
  class EnterEmail : BaseValidationStep
  {
    public EnterEmail(Models.LicenseUiModel uiModel)
      : base(uiModel)
    {
      Title = Localization.LocalizeString("Enter your email Address", 33);
      if (!uiModel.CalledFromZoo)
      {
        uiModel.Registration.EmailAddress = "";
        uiModel.Registration.ConfirmEmailAddress = "";
      }
      NextButtonText = DefaultNextButtonText;
    }

    public BaseValidationStep NextStep
    {
      get;
      set;
    }

    public override Control GetMainContent()
    {
      var emailAddressField = new TextBox();
      emailAddressField.TextBinding.BindDataContext<EnterEmail>(r => r.Registration.EmailAddress, (r, val) => r.Registration.EmailAddress = val);
      emailAddressField.Focus();
      emailAddressField.TextChanging += onEmailTextChanging;

      var confirmEmailField = new TextBox();
      confirmEmailField.TextBinding.BindDataContext<EnterEmail>(r => r.Registration.ConfirmEmailAddress, (r, val) => r.Registration.ConfirmEmailAddress = val);
      confirmEmailField.TextChanging += onEmailTextChanging;

      var mainLayout = new StackLayout { Spacing = 30 };
      mainLayout.Orientation = Orientation.Vertical;
      mainLayout.HorizontalContentAlignment = HorizontalAlignment.Stretch;

      mainLayout.Items.Add(new Label { Text = UiModel.InitialErrorMessage });

      mainLayout.Items.Add(new TableLayout(
          new TableRow(new TableCell(new Label{Text = Localization.LocalizeString("email:", 73), Style = "heading justified"}, false), new TableCell(emailAddressField, true)),
          new TableRow(new TableCell(new Panel{Size = new Size(10, 10) }) ),
          new TableRow(new TableCell(new Label{Text = Localization.LocalizeString("Confirm email:", 98), Style = "heading justified"}), new TableCell(confirmEmailField)),
          null)
      {
        Padding = new Padding(40, 0)
      });
      return mainLayout;
    }

    void onEmailTextChanging (object sender, TextChangingEventArgs e)
    {
      // In Eto, e.Text is the text being inserted, so any change that inserts two or more
      // characters at once, such as a paste, is rejected. Typing a single character or deleting is
      // still allowed.
      if (e.Text.Length > 1)
        e.Cancel = true;        
    }

    public override bool OnNextButtonClicked()
    {
      string error;
      if (!Registration.EmailAddressesMatchAndAreNotEmpty(out error))
      {
        MessageBox.Show(Application.Instance.MainForm, error);
        return false;
      }

      // The license data gets the address only after the match check passes, and Save persists the
      // registration before the wizard moves on.
      UiModel.License.Data.RegisteredEmail = UiModel.Registration.EmailAddress;
      UiModel.Registration.Save();
      return true;
    }

    public override BaseValidationStep GetNextStep()
    {
      if (NextStep != null)
        return NextStep;
      return new ValidateWithServer(UiModel);
    }
  }
}
