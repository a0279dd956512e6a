// Stand-in for the CAD host's licence actions. Licence checks stay in force: every action is refused
// and written to the command line; no key is entered, no licence bought, checked out, checked in or
// converted, and the buy page is not opened.
using System;

namespace Rhino.PlugIns
{
  public static class LicenseUtils
  {
    public static void ShowBuyLicenseUi(Guid productId) { Refuse("ShowBuyLicenseUi", productId); }

    /// <summary>Asks for a licence key (standalone) or a Zoo server; true once the product is licensed.</summary>
    public static bool LicenseOptionsHandler(Guid productId, string licenseTitle, bool standalone) { return Refuse("LicenseOptionsHandler", productId); }

    /// <summary>The host holds no licence status here.</summary>
    public static LicenseStatus GetOneLicenseStatus(Guid productId) { Refuse("GetOneLicenseStatus", productId); return null; }

    public static bool CheckOutLicense(Guid productId) { return Refuse("CheckOutLicense", productId); }

    public static bool CheckInLicense(Guid productId) { return Refuse("CheckInLicense", productId); }

    public static bool ConvertLicense(Guid productId) { return Refuse("ConvertLicense", productId); }

    static bool Refuse(string action, Guid productId)
    {
      RhinoApp.WriteLine(string.Format("LicenseUtils.{0}({1}): refused", action, productId));
      return false;
    }
  }
}
