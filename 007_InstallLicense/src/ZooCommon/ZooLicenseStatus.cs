using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace ZooCommon
{
  /// <summary>
  /// A Zoo server's answer to a check-out or check-in (part of the IZooClientService contract).
  /// </summary>
  [DataContract]
  public class ZooLicenseStatus
  {
    [DataMember] public LicenseStateType StateType { get; set; }

    /// <summary>The users the licence is loaned to.</summary>
    [DataMember] public List<ZooLicenseUser> Sessions { get; set; } = new List<ZooLicenseUser>();

    /// <summary>UTC.</summary>
    [DataMember] public DateTime DateUpdated { get; set; }

    /// <summary>When a checked-out licence must be back (UTC); null when it never has to.</summary>
    [DataMember] public DateTime? DateToExpireCheckOut { get; set; }

    public bool CheckOutExpires() { return DateToExpireCheckOut != null; }

    public bool IsCheckOutExpired() { return CheckOutExpires() && DateToExpireCheckOut.Value <= DateTime.UtcNow; }

    /// <summary>Whole days left before the check-out expires; false (days unchanged) when it never does.</summary>
    public bool DaysToCheckOutExpire(ref int days)
    {
      if (!CheckOutExpires())
        return false;
      days = (DateToExpireCheckOut.Value - DateTime.UtcNow).Days;
      return true;
    }
  }
}
