using System.Runtime.Serialization;

namespace ZooCommon
{
  /// <summary>
  /// A Zoo server's answer to a check-out or check-in (part of the IZooClientService contract).
  /// </summary>
  [DataContract]
  public class ZooLicenseStatus
  {
  }
}
