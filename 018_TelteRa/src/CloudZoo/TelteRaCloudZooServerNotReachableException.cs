using System;

namespace TelteRa.CloudZoo
{
  /// <summary>The lease server could not be reached.</summary>
  public class TelteRaCloudZooServerNotReachableException : Exception
  {
    public TelteRaCloudZooServerNotReachableException(Exception inner) : base("The Cloud Zoo server could not be reached.", inner) { }
  }
}
