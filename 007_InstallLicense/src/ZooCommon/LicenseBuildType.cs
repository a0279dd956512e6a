/*
 * Serializable build-type values. Unspecified is zero, and the others step by hundreds.
 */
using System.Runtime.Serialization;

namespace ZooCommon
{
  [DataContract]
  public enum LicenseBuildType
  {
    [EnumMember]
    Unspecified,

    [EnumMember]
    Release = 100,

    [EnumMember]
    Evaluation = 200,

    [EnumMember]
    Beta = 300
  }
}
