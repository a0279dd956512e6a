using System;

namespace TelteRa.RhinoAccounts
{
  /// <summary>The account server could not be reached.</summary>
  public class RhinoAccountsServerNotReachableException : RhinoAccountsException
  {
    public RhinoAccountsServerNotReachableException(Exception inner) : base("The Rhino accounts server could not be reached.", inner) { }
  }
}
