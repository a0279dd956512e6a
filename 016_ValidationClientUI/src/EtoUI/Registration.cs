namespace EtoUI.Model
{
  /// <summary>
  /// The user's registration details, kept in the registry: the same as the installer's registration, with
  /// the email check the wizard's email step makes.
  /// </summary>
  public class Registration : InstallLicense.Model.Registration
  {
    /// <summary>True when both email boxes hold the same address; else false with the message to show.</summary>
    public bool EmailAddressesMatchAndAreNotEmpty(out string error)
    {
      error = null;
      if (string.IsNullOrWhiteSpace(EmailAddress) || string.IsNullOrWhiteSpace(ConfirmEmailAddress))
        error = Rhino.UI.Localization.LocalizeString("Please enter your email address twice.", 3);
      else if (EmailAddress != ConfirmEmailAddress)
        error = Rhino.UI.Localization.LocalizeString("The email addresses you entered do not match.", 459);
      return error == null;
    }
  }
}
