/*
 * Serializable license states, implicitly numbered 0, 1 and 2.
 */
using System.Runtime.Serialization;

namespace ZooCommon
{
  [DataContract]
  public enum LicenseStateType
  {
    [EnumMember]
    Available,

    [EnumMember]
    LoanedOut,

    [EnumMember]
    CheckedOut
  }
}
