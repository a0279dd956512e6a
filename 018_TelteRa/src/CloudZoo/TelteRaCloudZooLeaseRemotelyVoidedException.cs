/*
 * Raised with the server's message; a null message falls back to a fixed default text.
 */
using System;

namespace TelteRa.CloudZoo
{
  /// <summary>The server voided a lease.</summary>
  public class TelteRaCloudZooLeaseRemotelyVoidedException : Exception
  {
    public TelteRaCloudZooLeaseRemotelyVoidedException(string message) : base(message ?? "Your license was removed from this computer.") { }
  }
}
