namespace TelteRa.CloudZoo
{
  /// <summary>The version of the lease service a manager talks to; leases of another version are not used.</summary>
  public enum CloudZooVersion
  {
    V1 = 1
  }
}
