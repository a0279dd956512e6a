using System;
using Newtonsoft.Json;

namespace TelteRa.RhinoAccounts
{
  /// <summary>
  /// An OAuth2 access token as the account server's token endpoint returned it: the raw token, when it
  /// expires (its expires_in counted from when it was received) and its scope.
  /// </summary>
  public class OAuth2Token : IEquatable<OAuth2Token>
  {
    [JsonProperty] public string RawToken { get; private set; }
    [JsonProperty] public DateTime ExpiresAt { get; private set; }
    [JsonProperty] public string Scope { get; private set; }

    [JsonConstructor]
    OAuth2Token() { }

    public OAuth2Token(string rawToken, int expiresIn, string scope)
    {
      RawToken = rawToken;
      ExpiresAt = DateTime.UtcNow.AddSeconds(expiresIn);
      Scope = scope;
    }

    [JsonIgnore]
    public bool IsExpired { get { return DateTime.UtcNow >= ExpiresAt; } }

    public bool Equals(OAuth2Token other)
    {
      return other != null && RawToken == other.RawToken && ExpiresAt == other.ExpiresAt && Scope == other.Scope;
    }

    public override bool Equals(object obj) { return Equals(obj as OAuth2Token); }

    public override int GetHashCode() { return RawToken == null ? 0 : RawToken.GetHashCode(); }
  }
}
