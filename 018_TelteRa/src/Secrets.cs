using System;
using System.Collections.Generic;
using TelteRa.CloudZoo;

namespace TelteRa
{
  /// <summary>
  /// Where the account and lease services are. The settings (environment variables) TELTERA_ACCOUNTS_URL
  /// and TELTERA_CLOUDZOO_URL give their base addresses (a loopback stand-in on this machine).
  /// </summary>
  public static class Secrets
  {
    /// <summary>The loopback addresses the account server may send the login back to, in order of preference.</summary>
    public static readonly ICollection<string> RhinoAccountsRedirectURIs = new[]
    {
      "http://127.0.0.1:21335/",
      "http://127.0.0.1:21336/",
      "http://127.0.0.1:21337/"
    };

    /// <summary>The account server's base address when a setting gives it, else null (the caller's default).</summary>
    public static string RhinoAccountsServer
    {
      get { return Environment.GetEnvironmentVariable("TELTERA_ACCOUNTS_URL"); }
    }

    static string CloudZooServer(bool useLocalhost)
    {
      return Environment.GetEnvironmentVariable("TELTERA_CLOUDZOO_URL") ?? (useLocalhost ? "http://localhost:5000" : "https://cloudzoo.licensing.example");
    }

    public static string GetCloudZooLeaseEndpoint(bool useLocalhost, CloudZooVersion version)
    {
      return CloudZooServer(useLocalhost) + "/" + version.ToString().ToLowerInvariant() + "/license";
    }

    public static string GetCloudZooWebSocketEndpoint(bool useLocalhost, CloudZooVersion version)
    {
      var server = CloudZooServer(useLocalhost);
      return (server.StartsWith("https:") ? "wss:" + server.Substring(6) : "ws:" + server.Substring(5)) + "/" + version.ToString().ToLowerInvariant() + "/socket";
    }
  }
}
