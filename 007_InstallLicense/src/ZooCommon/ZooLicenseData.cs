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
  }
}
