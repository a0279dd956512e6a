using System;

namespace TelteRa.CloudZoo
{
  /// <summary>The login was made with another account than the one stored.</summary>
  public class TelteRaCloudZooAuthTokenMismatchException : Exception
  {
    public TelteRaCloudZooAuthTokenMismatchException(string storedAccount, string loginAccount)
      : base("You logged in as " + loginAccount + ", but " + storedAccount + " is already logged in.")
    {
      StoredAccount = storedAccount;
      LoginAccount = loginAccount;
    }

    public string StoredAccount { get; private set; }
    public string LoginAccount { get; private set; }
  }
}
