/*
 * Carries only the lease whose renewal failed; its LastUpdateFailure fields may record the cause.
 */
using System;
using TelteRa.RhinoAccounts;

namespace TelteRa.CloudZoo
{
  /// <summary>Renewing a lease failed.</summary>
  public class OnLeaseUpdateFailedArgs : EventArgs
  {
    public OnLeaseUpdateFailedArgs(LeaseToken leaseToken) { LeaseToken = leaseToken; }

    public LeaseToken LeaseToken { get; private set; }
  }
}
