using System;
using System.Runtime.Serialization;

namespace ZooCommon
{
  /// <summary>
  /// Identifies a licence: the product it is for, its build type and the product's title.
  /// </summary>
  [DataContract]
  public class ZooLicenseHeader
  {
    [DataMember]
    public Guid ProductId { get; set; }

    [DataMember]
    public LicenseBuildType BuildType { get; set; }

    [DataMember]
    public string ProductTitle { get; set; }

    [DataMember]
    public Guid PluginId { get; set; }
  }
}
