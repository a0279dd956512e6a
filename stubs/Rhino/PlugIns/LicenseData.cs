// Stand-in for the CAD host's licence data, which a product's licence-key check fills in (here it only
// ever carries the refusal's message).
using System;
using System.Drawing;
namespace Rhino.PlugIns
{
  public class LicenseData
  {
    public string ProductLicense { get; set; }
    public string SerialNumber { get; set; }
    public string LicenseTitle { get; set; }
    /// <summary>The licence manager's build-type number (100 release, 200 evaluation, 300 beta).</summary>
    public int BuildType { get; set; }
    public int LicenseCount { get; set; }
    public bool LicenseExpires { get; set; }
    public DateTime? DateToExpire { get; set; }
    public bool RequiresOnlineValidation { get; set; }
    public bool IsUpgradeFromPreviousVersion { get; set; }
    public Icon ProductIcon { get; set; }
    public string ErrorMessage { get; set; }
  }
}
