// Stand-in for the CAD host's status of one product licence, as the host hands it to its licence pages.
using System;
using System.Drawing;

namespace Rhino.PlugIns
{
  public class LicenseStatus
  {
    public Guid ProductId { get; set; }
    public string LicenseTitle { get; set; }
    public string SerialNumber { get; set; }
    /// <summary>The product's icon; null when its plug-in is not loaded.</summary>
    public Icon ProductIcon { get; set; }
    public LicenseBuildType BuildType { get; set; }
    public LicenseType LicenseType { get; set; }
    /// <summary>When a checked-out licence returns; null when it never does.</summary>
    public DateTime? CheckOutExpirationDate { get; set; }
  }
}
