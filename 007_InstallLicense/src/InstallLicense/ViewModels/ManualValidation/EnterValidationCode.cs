/*
 * Wizard step in which the user types a validation code by hand. Next checks the code held in the
 * shared ValidateData, saves it through the server step, and pushes either a completion step or an
 * error step. Back returns to the manual-validation page. A license key typed in by mistake is
 * detected and sent back to that page.
 */
using System;
using Eto.Forms;
using Rhino.UI;
using TelteRa.License;

namespace InstallLicense.ViewModels.ManualValidation
{
  public class EnterValidationCode : BaseValidationStep
  {
    public EnterValidationCode(ValidateData data) : base(data)
    {
      Title = Localization.LocalizeString("Enter your Validation Code", 25);
      NextButtonText = BaseValidationStep.DefaultNextButtonText;
      BackButtonText = BaseValidationStep.DefaultBackButtonText;
    }

    public override bool OnNextButtonClicked()
    {
      try
      {
        // A blank or whitespace entry shows a prompt and returns false without pushing any step.
        if (string.IsNullOrWhiteSpace(Data.ValidationCode))
        {
          var s = Localization.LocalizeString ("Please enter your validation code", 36);
          MessageBox.Show (s, MessageBoxType.Information);
          return false;
        }

        // check if user entered cd-key instead of validation code
        try
        {
          // If the text parses as a valid Key, the user has pasted a license key. The step shows a
          // notice, returns to ValidateManually and clears the code. A BadKeyException means the
          // text is not a key, and checking continues.
          var key = new Key(Data.ValidationCode);
          if (key.IsValid())
          {
            var s = Localization.LocalizeString("You entered your license key\r\n\r\nPlease visit our web site to get a validation code.", 16);
            MessageBox.Show (s, MessageBoxType.Information);
            Controller.Push(new ValidateManually(Data));
            Data.ValidationCode = "";
            return true;
          }
        }
        catch (BadKeyException) { }

        // The status is saved as Data.ExitCode before branching, so the outcome is recorded
        // whichever step follows.
        var ret = Step4.ValidateWithServer.SaveValidationCode (Data);
        Data.ExitCode = ret;
        if (ret == ValidationStatus.ValidationCodeIsValid)
          Controller.Push (new CompleteStep (Data));
        else
        {
          var s1 = LicenseUtil.ValidationReturnCodeDescription (ret, "");
          // s1 becomes the fallback for a status that has no description. For example, an unmapped
          // X gives s1 "Unknown Error (X)" and err "Unknown Error (X) (X)".
          var err = LicenseUtil.ValidationReturnCodeDescription (ret, s1);
          var errCodeStr = ret.ToString ();
          Controller.Push (new ErrorStep (Data, err, errCodeStr, (int)ret, ErrorStep.DefaultSupportContact));
        }
      }
      catch (BadValidationCodeException)
      {
        Controller.Push (
          new ErrorStep(
            Data,
            LicenseUtil.ValidationReturnCodeDescription(ValidationStatus.ValidationCodeIsInvalid),
            Data.ValidationCode,
            (int) ValidationStatus.ValidationCodeIsInvalid,
            ErrorStep.DefaultSupportContact));
      }
      catch (ValidationException ex)
      {
        Controller.Push(
          new ErrorStep(
            Data,
            LicenseUtil.ValidationReturnCodeDescription(ex.ValidationStatus),
            null,
            (int)ex.ValidationStatus,
            ErrorStep.DefaultSupportContact));
      }
      catch (Exception ex)
      {
        Controller.Push(
          new ErrorStep(
            Data,
            LicenseUtil.ValidationReturnCodeDescription(ValidationStatus.UnknownError),
            ex.Message,
            (int) ValidationStatus.UnknownError,
            ErrorStep.DefaultSupportContact));
      }

      // Returns true both after a step was pushed and after an exception was turned into an error
      // step.
      return true;
    }

    public override bool OnBackButtonClicked()
    {
      Controller.Push(new ValidateManually(Data));
      return false;
    }

    /// <summary>
    /// Gets the main content for this view model
    /// </summary>
    public override Eto.Forms.Control GetMainContent()
    {
      return new InstallLicense.Views.ManualValidation.EnterValidationCodeView(this);
    }

  }
}
