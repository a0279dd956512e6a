/*
 * Carries the stored or replaced lease together with the sign-in tokens in effect, all kept
 * unchanged; properties can only be set by the constructor.
 */
using System;
using TelteRa.RhinoAccounts;

namespace TelteRa.CloudZoo
{
  /// <summary>A lease was stored or replaced.</summary>
  public class OnLeaseChangedArgs : EventArgs
  {
    public OnLeaseChangedArgs(LeaseToken leaseToken, OAuth2Token oauth2Token, OpenIDConnectToken openIDConnectToken)
    {
      LeaseToken = leaseToken;
      OAuth2Token = oauth2Token;
      OpenIDConnectToken = openIDConnectToken;
    }

    public LeaseToken LeaseToken { get; private set; }
    public OAuth2Token OAuth2Token { get; private set; }
    public OpenIDConnectToken OpenIDConnectToken { get; private set; }
  }
}
