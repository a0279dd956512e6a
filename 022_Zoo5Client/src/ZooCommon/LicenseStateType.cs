/*
 * Data-contract enum for a license's state: available, loaned out or checked out.
 */
using System.Runtime.Serialization;

namespace ZooCommon
{
  [DataContract]
  public enum LicenseStateType
  {
    [EnumMember]
    Available			= 0,
    [EnumMember]
    LoanedOut		= 1,
    [EnumMember]
    CheckedOut		= 2
  }
}
