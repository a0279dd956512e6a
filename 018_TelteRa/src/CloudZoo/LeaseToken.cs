using System;
using Jose;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace TelteRa.CloudZoo
{
  /// <summary>
  /// A lease as the lease server issued it: the raw token and what its payload says (product, group,
  /// issue and expiry times). The payload is read without checking the signature: the lease server
  /// checks the leases it gets back. A stored lease also records its last failed renewal.
  /// </summary>
  public class LeaseToken : IEquatable<LeaseToken>
  {
    [JsonProperty] public string RawToken { get; private set; }
    [JsonProperty] public CloudZooVersion Version { get; private set; }
    /// <summary>Tells one stored record of the lease from another (a failed renewal gets a new one).</summary>
    [JsonProperty] public Guid Id { get; private set; }
    [JsonProperty] public DateTime? LastUpdateFailureTime { get; private set; }
    [JsonProperty] public ExceptionInfo LastUpdateFailure { get; private set; }

    [JsonConstructor]
    LeaseToken() { }

    public LeaseToken(string rawToken, CloudZooVersion version)
      : this(rawToken, version, Guid.NewGuid(), null, null)
    {
    }

    public LeaseToken(string rawToken, CloudZooVersion version, Guid id, DateTime? lastUpdateFailureTime, ExceptionInfo lastUpdateFailure)
    {
      RawToken = rawToken;
      Version = version;
      Id = id;
      LastUpdateFailureTime = lastUpdateFailureTime;
      LastUpdateFailure = lastUpdateFailure;
    }

    JObject payload;
    JObject Payload { get { return payload ?? (payload = JObject.Parse(JWT.Payload(RawToken))); } }

    static DateTime? Time(JToken seconds)
    {
      return seconds == null ? (DateTime?)null : new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc).AddSeconds((double)seconds);
    }

    [JsonIgnore] public Guid ProductId { get { return new Guid((string)Payload["productId"]); } }
    [JsonIgnore] public string GroupId { get { return (string)Payload["groupId"]; } }
    [JsonIgnore] public string ProductTitle { get { return (string)Payload["productTitle"]; } }
    [JsonIgnore] public string ProductVersion { get { return (string)Payload["productVersion"]; } }
    [JsonIgnore] public string ProductType { get { return (string)Payload["productType"]; } }
    [JsonIgnore] public DateTime? Iat { get { return Time(Payload["iat"]); } }
    [JsonIgnore] public DateTime? Exp { get { return Time(Payload["exp"]); } }

    /// <summary>Unexpired.</summary>
    [JsonIgnore] public bool IsValid { get { return Exp != null && Exp.Value > DateTime.UtcNow; } }

    public bool Equals(LeaseToken other)
    {
      return other != null && RawToken == other.RawToken && Version == other.Version && Id == other.Id;
    }

    public override bool Equals(object obj) { return Equals(obj as LeaseToken); }

    public override int GetHashCode() { return Id.GetHashCode(); }
  }
}
