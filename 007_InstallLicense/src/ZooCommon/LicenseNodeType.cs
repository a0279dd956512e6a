/*
 * Serializable enum with three values, numbered 0 to 2.
 */
using System.Runtime.Serialization;

namespace ZooCommon
{
  [DataContract]
  public enum LicenseNodeType
  {
    [EnumMember]
    Standalone,

    [EnumMember]
    Network,

    [EnumMember]
    CloudZoo
  }
}
