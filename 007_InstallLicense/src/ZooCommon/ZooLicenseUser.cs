using System.Runtime.Serialization;

namespace ZooCommon
{
  /// <summary>
  /// The user a Zoo server lends a licence to (part of the IZooClientService contract).
  /// </summary>
  [DataContract]
  public class ZooLicenseUser
  {
    [DataMember] public string UserName { get; set; }
    [DataMember] public string ComputerName { get; set; }
  }
}
