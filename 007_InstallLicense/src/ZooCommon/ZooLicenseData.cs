using System;
using System.Runtime.Serialization;

namespace ZooCommon
{
  /// <summary>
  /// What a licence holds: the product licence (the key in its transport format) and its registration,
  /// or, for a network licence, the Zoo server it comes from.
  /// </summary>
  [DataContract]
  public class ZooLicenseData
  {
    [DataMember] public string ProductLicense { get; set; }
    [DataMember] public string SerialNumber { get; set; }
    [DataMember] public string RegisteredOwner { get; set; }
    [DataMember] public string RegisteredOrganization { get; set; }
    [DataMember] public int LicenseCount { get; set; }
    [DataMember] public DateTime? DateToExpire { get; set; }
    [DataMember] public string ZooServer { get; set; }
    [DataMember] public string LicenseTitle { get; set; }
    [DataMember] public string RegisteredEmail { get; set; }
    [DataMember] public System.Drawing.Icon ProductIcon { get; set; }
    [DataMember] public bool IsUpgradeFromPreviousVersion { get; set; }
    [DataMember] public string ValidationCode { get; set; }
    [DataMember] public DateTime ValidationCodeInstallDate { get; set; }
    [DataMember] public bool RequiresOnlineValidation { get; set; }
    [DataMember] public DateTime OnlineValidationRequiredBefore { get; set; }

    /// <summary>
    /// False for a licence that does not expire. Otherwise true, with days set to the days from now to
    /// DateToExpire, rounded up (0 or less once it has expired).
    /// </summary>
    public bool DaysToLicenseExpire(ref int days)
    {
      if (DateToExpire == null)
        return false;
      days = (int)Math.Ceiling((DateToExpire.Value.ToUniversalTime() - DateTime.UtcNow).TotalDays);
      return true;
    }
  }
}
