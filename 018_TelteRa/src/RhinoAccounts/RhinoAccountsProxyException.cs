using System;

namespace TelteRa.RhinoAccounts
{
  /// <summary>Every redirect address would go through the proxy, so the browser could not reach the login listener.</summary>
  public class RhinoAccountsProxyException : RhinoAccountsException
  {
    public RhinoAccountsProxyException() : base("The proxy settings do not let the browser reach this computer for the login.") { }
  }
}
