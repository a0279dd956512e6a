/*
 * Data-contract enum telling whether a license is standalone or network.
 */
using System.Runtime.Serialization;

namespace ZooCommon
{
  [DataContract]
  public enum LicenseNodeType
  {
    [EnumMember]
    Standalone		= 0,
    [EnumMember]
    Network		= 1
  }
}
