using System;
using TelteRa.RhinoAccounts;

namespace TelteRa.CloudZoo
{
  /// <summary>The server voided a lease (or renegotiating it failed); Message says why.</summary>
  public class OnLeaseRemotelyVoidedArgs : EventArgs
  {
    public OnLeaseRemotelyVoidedArgs(LeaseToken leaseToken, ExceptionInfo message)
    {
      LeaseToken = leaseToken;
      Message = message;
    }

    public LeaseToken LeaseToken { get; private set; }
    public ExceptionInfo Message { get; private set; }
  }
}
