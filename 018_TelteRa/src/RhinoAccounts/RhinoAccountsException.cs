using System;

namespace TelteRa.RhinoAccounts
{
  /// <summary>A failure of the account login (an error named in the redirect's query string, for one).</summary>
  public class RhinoAccountsException : Exception
  {
    public RhinoAccountsException() : base("The Rhino account login failed.") { }
    public RhinoAccountsException(string message) : base(message) { }
    public RhinoAccountsException(string message, Exception inner) : base(message, inner) { }
  }
}
