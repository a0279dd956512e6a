using System;

namespace TelteRa.CloudZoo
{
  /// <summary>No unexpired sign-in token is stored: the user must log in.</summary>
  public class TelteRaCloudZooMissingAuthTokenException : Exception
  {
    public TelteRaCloudZooMissingAuthTokenException() : base("You are not logged in to your Rhino account.") { }
  }
}
