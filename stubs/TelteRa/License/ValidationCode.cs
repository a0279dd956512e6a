// Stand-in for the vendor licence library's validation code: no code is valid for any key.
using System;
namespace TelteRa.License
{
  public class ValidationCode
  {
    public ValidationCode(string code, DateTime installDate)
    {
      if (string.IsNullOrWhiteSpace(code))
        throw new BadValidationCodeException("No validation code given");
      Code = code.Trim();
      InstallDate = installDate;
    }

    public string Code { get; private set; }
    public DateTime InstallDate { get; private set; }
    public ValidationStatus IsValid(Key key) { return ValidationStatus.ValidationCodeIsInvalid; }
  }
}
