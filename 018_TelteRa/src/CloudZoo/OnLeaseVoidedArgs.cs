/*
 * Describes a removed lease by product id, title, version and type as plain values, the same
 * fields LeaseToken reads from its payload; no token object is passed to handlers.
 */
using System;
using TelteRa.RhinoAccounts;

namespace TelteRa.CloudZoo
{
  /// <summary>A lease was removed from the stored state.</summary>
  public class OnLeaseVoidedArgs : EventArgs
  {
    public OnLeaseVoidedArgs(Guid productId, string productTitle, string productVersion, string productType)
    {
      ProductId = productId;
      ProductTitle = productTitle;
      ProductVersion = productVersion;
      ProductType = productType;
    }

    public Guid ProductId { get; private set; }
    public string ProductTitle { get; private set; }
    public string ProductVersion { get; private set; }
    public string ProductType { get; private set; }
  }
}
