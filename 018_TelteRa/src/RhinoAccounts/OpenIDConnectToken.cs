using System;
using System.Collections.Generic;
using System.Linq;
using Jose;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace TelteRa.RhinoAccounts
{
  /// <summary>
  /// An OpenID Connect ID token: the raw token and the user's claims. The claims are read from the
  /// token's payload (its signature is not checked here: the account server checks the tokens it gets
  /// back), or given from the userinfo endpoint's answer.
  /// </summary>
  public class OpenIDConnectToken : IEquatable<OpenIDConnectToken>
  {
    [JsonProperty] public string RawToken { get; private set; }
    [JsonProperty] public JObject Claims { get; private set; }

    [JsonConstructor]
    OpenIDConnectToken() { }

    public OpenIDConnectToken(string rawToken)
    {
      RawToken = rawToken;
      Claims = JObject.Parse(JWT.Payload(rawToken));
    }

    public OpenIDConnectToken(string rawToken, IDictionary<object, object> claims)
    {
      RawToken = rawToken;
      Claims = JObject.FromObject(claims.ToDictionary(c => c.Key.ToString(), c => c.Value));
    }

    [JsonIgnore] public string Sub { get { return (string)Claims["sub"]; } }

    [JsonIgnore] public string Name { get { return (string)Claims["name"]; } }

    [JsonIgnore]
    public IEnumerable<string> Emails
    {
      get
      {
        var email = Claims["email"];
        if (email == null)
          return new string[0];
        return email.Type == JTokenType.Array ? email.Values<string>() : new[] { (string)email };
      }
    }

    /// <summary>The user's groups, id to name (the "groups" claim).</summary>
    [JsonIgnore]
    public IDictionary<string, string> AllGroups
    {
      get
      {
        var groups = Claims["groups"] as JObject;
        return groups == null ? new Dictionary<string, string>() : groups.Properties().ToDictionary(p => p.Name, p => p.Value.ToString());
      }
    }

    public bool Equals(OpenIDConnectToken other)
    {
      return other != null && RawToken == other.RawToken && JToken.DeepEquals(Claims, other.Claims);
    }

    public override bool Equals(object obj) { return Equals(obj as OpenIDConnectToken); }

    public override int GetHashCode() { return RawToken == null ? 0 : RawToken.GetHashCode(); }
  }
}
