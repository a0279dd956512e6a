// Stand-in for the CAD host's description of a product that needs a licence: its titles, ids, key mask and
// licence choices, and its licence-key callbacks. Licence checks stay in force: both callbacks refuse
// every key, validation code and previous-version key, and no licence data is made. The key check logs the key
// it was given.
using System;
namespace Rhino.PlugIns
{
  public class ZooClientParameters
  {
    public ZooClientParameters(Guid productGuid, Guid licenseGuid, string productTitle, string licenseEntryTextMask, LicenseCapabilities capabilities)
    {
      ProductGuid = productGuid;
      LicenseGuid = licenseGuid;
      ProductTitle = productTitle;
      LicenseEntryTextMask = licenseEntryTextMask;
      Capabilities = capabilities;
    }

    public Guid ProductGuid { get; private set; }
    public Guid LicenseGuid { get; private set; }
    public string ProductTitle { get; private set; }
    public string LicenseEntryTextMask { get; private set; }
    public LicenseCapabilities Capabilities { get; private set; }

    /// <summary>Checks a licence key (with a validation code and its install date, or for an evaluation): refused.</summary>
    public ValidateResult VerifyLicenseKey(string licenseKey, string validationCode, DateTime validationCodeInstallDate, bool gracePeriodExpired, out LicenseData licenseData)
    {
      Console.WriteLine("[verify license key] " + licenseKey);
      licenseData = new LicenseData { ProductLicense = licenseKey, ErrorMessage = "The license key is not valid." };
      return ValidateResult.ErrorShowMessage;
    }

    /// <summary>Checks that a previous version's key allows the upgrade: refused.</summary>
    public bool VerifyPreviousVersionLicense(string license, string previousVersionLicense, out string errorMessage)
    {
      errorMessage = "The previous version license key is not valid.";
      return false;
    }
  }
}
