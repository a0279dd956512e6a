/*
 * Data-contract build kinds exchanged over WCF, each marked EnumMember for serialization.
 */
using System.Runtime.Serialization;

namespace ZooCommon
{
  [DataContract]
  public enum LicenseBuildType
  {
    [EnumMember]
    Unspecified	= 0,
    [EnumMember]
    Release	= 100,
    [EnumMember]
    Evaluation	= 200,
    [EnumMember]
    Beta	= 300
  }
}
