// Stand-in for the vendor licence library's licence (a key in its transport format, plus a validation
// code). Nothing validates here: a licence is never validated and has no grace period left.
namespace TelteRa.License
{
  public class License
  {
    string licenseString;

    public string LicenseString
    {
      get { return licenseString; }
      set
      {
        if (string.IsNullOrWhiteSpace(value))
          throw new BadLicenseException("No license given");
        licenseString = value;
        Key = new Key(value);
      }
    }

    public Key Key { get; private set; } = new Key();
    public ValidationCode ValidationCode { get; set; }
    public bool HasBeenValidated { get { return false; } }
    public int GetDaysUntilValidationGracePeriodExpires() { return 0; }
  }
}
