/*
 * Carries the sign-in token pair handed to handlers of a change; the constructor stores both as
 * given, and either may be null.
 */
using System;
using TelteRa.RhinoAccounts;

namespace TelteRa.CloudZoo
{
  /// <summary>The stored sign-in tokens changed (null when signed out).</summary>
  public class OnAuthTokensChangedArgs : EventArgs
  {
    public OnAuthTokensChangedArgs(OAuth2Token oauth2Token, OpenIDConnectToken openIDConnectToken)
    {
      OAuth2Token = oauth2Token;
      OpenIDConnectToken = openIDConnectToken;
    }

    public OAuth2Token OAuth2Token { get; private set; }
    public OpenIDConnectToken OpenIDConnectToken { get; private set; }
  }
}
