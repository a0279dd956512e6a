using System;

namespace TelteRa.RhinoAccounts
{
  /// <summary>The account server answered something that could not be read.</summary>
  public class RhinoAccountsInvalidResponseException : RhinoAccountsException
  {
    public RhinoAccountsInvalidResponseException(Exception inner) : base("The Rhino accounts server sent an invalid response.", inner) { }
  }
}
