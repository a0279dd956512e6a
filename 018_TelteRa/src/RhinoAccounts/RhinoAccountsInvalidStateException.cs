using System;

namespace TelteRa.RhinoAccounts
{
  /// <summary>The login redirect did not carry the state this login sent, so it was not started here.</summary>
  public class RhinoAccountsInvalidStateException : RhinoAccountsException
  {
    public RhinoAccountsInvalidStateException() : base("The login reply does not belong to this login.") { }
  }
}
