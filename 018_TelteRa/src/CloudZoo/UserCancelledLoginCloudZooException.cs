using System;

namespace TelteRa.CloudZoo
{
  /// <summary>The user did not log in when a lease needed it.</summary>
  public class UserCancelledLoginCloudZooException : Exception
  {
    public UserCancelledLoginCloudZooException() : base("The login was cancelled.") { }
  }
}
