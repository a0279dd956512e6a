/*
 * Raised when no login listener can be opened; both constructors share one fixed message, the
 * second also keeping the underlying failure.
 */
using System;

namespace TelteRa.RhinoAccounts
{
  /// <summary>No redirect address could be listened on.</summary>
  public class RhinoAccountsCannotListenException : RhinoAccountsException
  {
    public RhinoAccountsCannotListenException() : base("Cannot listen for the login on this computer.") { }
    public RhinoAccountsCannotListenException(Exception inner) : base("Cannot listen for the login on this computer.", inner) { }
  }
}
