using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net.Http;
using System.Threading;
using System.Threading.Tasks;
using System.Web;
using Jose;
using TelteRa;
using TelteRa.CloudZoo;
using TelteRa.RhinoAccounts;
using Xunit;

// One test at a time: Mono's test host has crashed (SIGSEGV) loading types while both classes started at once.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

// The lease client against the loopback account and lease stand-in, which refuses every login and
// lease. Stored state holds only what a refused client can hold: an access token the stand-in refuses
// and an expired, unsigned lease.
public class CloudZooTests : IDisposable
{
  static readonly Guid Product = new Guid("55500D41-3A41-4474-99B3-684032A4F4DF");
  readonly CloudZooServer server = new CloudZooServer();
  readonly string file = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString(), "cloudzoo.json");
  readonly List<CloudZooManager> managers = new List<CloudZooManager>();

  public CloudZooTests()
  {
    Environment.SetEnvironmentVariable("TELTERA_ACCOUNTS_URL", server.Url);
    Environment.SetEnvironmentVariable("TELTERA_CLOUDZOO_URL", server.Url);
  }

  public void Dispose()
  {
    server.Dispose();
  }

  CloudZooManager Manager()
  {
    var manager = new CloudZooManager(file, CloudZooVersion.V1, false);
    managers.Add(manager);
    return manager;
  }

  /// <summary>Waits until the manager's first lease watch has written the file (its next one is 120 s away).</summary>
  void Settle()
  {
    var last = "";
    for (int stable = 0, i = 0; stable < 3 && i < 100; Thread.Sleep(300), i++)
    {
      var now = File.Exists(file) ? File.ReadAllLines(file)[0] : "";
      stable = now != "" && now == last ? stable + 1 : 0;
      last = now;
    }
  }

  /// <summary>Stored state: a refused access token and an expired lease of the product.</summary>
  void Store()
  {
    var day = DateTimeOffset.UtcNow.AddDays(-1).ToUnixTimeSeconds();
    var lease = JWT.Encode(new Dictionary<string, object> { { "productId", Product.ToString() }, { "iat", day - 3600 }, { "exp", day }, { "productTitle", "Rhino" } }, null, JwsAlgorithm.none);
    Directory.CreateDirectory(Path.GetDirectoryName(file));
    File.WriteAllText(file, Guid.NewGuid() + "\n{\"Oauth2Token\":{\"RawToken\":\"refused\",\"ExpiresAt\":\"" + DateTime.UtcNow.AddHours(1).ToString("o")
      + "\",\"Scope\":\"openid\"},\"LeaseTokens\":{\"" + Product + "\":{\"RawToken\":\"" + lease + "\",\"Version\":1,\"Id\":\"" + Guid.NewGuid() + "\"}}}");
  }

  static T Wait<T>(Func<T> value) where T : class
  {
    for (var i = 0; i < 100 && value() == null; i++)
      Thread.Sleep(100);
    return value();
  }

  class Reports : IProgress<ProgressInfo>
  {
    public readonly TaskCompletionSource<string> AuthUrl = new TaskCompletionSource<string>();
    public void Report(ProgressInfo value)
    {
      if (value.State == ProgressState.AwaitingLogin)
        AuthUrl.TrySetResult((string)value.Data["auth_url"]);
    }
  }

  /// <summary>Starts a login and plays the browser's redirect back to it with the given state ("" for the login's own).</summary>
  async Task<Exception> Login(string state)
  {
    var reports = new Reports();
    var login = Manager().LoginAsync(CancellationToken.None, reports);
    var query = HttpUtility.ParseQueryString(new Uri(await reports.AuthUrl.Task).Query);
    using (var client = new HttpClient())
    {
      var page = await client.GetStringAsync(query["redirect_uri"] + "?code=x&state=" + (state == "" ? query["state"] : state));
      Assert.Contains("Login completed.", page);
    }
    return await Record.ExceptionAsync(() => login);
  }

  [Fact]
  public async Task LoginIsRefused()
  {
    Assert.IsType<RhinoAccountsInvalidStateException>(await Login("not-this-login"));
    Assert.DoesNotContain("POST /oauth2/token", server.Requests);
    var refused = await Login("");
    Assert.IsType<RhinoAccountsServerException>(refused);
    Assert.Equal("Client authentication failed.", refused.Message);
    Assert.Contains("POST /oauth2/token", server.Requests);
    Assert.Null(managers[1].OAuth2Token);
  }

  [Fact]
  public async Task LeaseIsRefusedByTheLeaseServer()
  {
    Store();
    var manager = Manager();
    Assert.IsType<UserCancelledLoginCloudZooException>(await Record.ExceptionAsync(() => manager.GetLeaseAsync(CancellationToken.None, null, ct => Task.FromResult(false), null, Product)));
    var refused = await Record.ExceptionAsync(() => manager.GetLeaseAsync(CancellationToken.None, null, ct => Task.FromResult(true), null, Product));
    Assert.IsType<TelteRaCloudZooServerException>(refused);
    Assert.Equal("No license can be leased to this account.", refused.Message);
    Assert.Contains("POST /v1/license", server.Requests);
    Assert.Empty(manager.LeaseTokens);
  }

  // A refused void keeps the lease, and so does a logout whose void is refused.
  [Fact]
  public async Task VoidsAreRefusedAndKeepTheStoredState()
  {
    var manager = Manager();
    Settle();
    Store();
    await Assert.ThrowsAsync<TelteRaCloudZooServerException>(() => manager.VoidLeaseAsync(CancellationToken.None, null, Product));
    await Assert.ThrowsAsync<TelteRaCloudZooServerException>(() => manager.VoidAllLeasesAsync(CancellationToken.None, null));
    await Assert.ThrowsAsync<TelteRaCloudZooServerException>(() => manager.LogoutAsync(CancellationToken.None, null));
    Assert.Equal(3, server.Requests.Count(r => r == "DELETE /v1/license"));
    Assert.Contains(Product.ToString(), File.ReadAllText(file));
    Assert.Equal("refused", manager.OAuth2Token.RawToken);
  }

  // What another manager writes to the same file reaches this one as events: the stored state, the
  // expired lease the other's lease watch drops, and its logout (the revoke's refusal is ignored).
  [Fact]
  public async Task AnotherManagersChangesRaiseEvents()
  {
    var manager = Manager();
    OnAuthTokensChangedArgs tokens = null;
    OnLeaseChangedArgs changed = null;
    OnLeaseVoidedArgs voided = null;
    manager.OnAuthTokensChanged += (s, e) => tokens = e;
    manager.OnLeaseChanged += (s, e) => changed = e;
    manager.OnLeaseVoided += (s, e) => voided = e;
    Settle();
    Store();
    Assert.Equal("refused", Wait(() => tokens)?.OAuth2Token.RawToken);
    Assert.Equal(Product, Wait(() => changed)?.LeaseToken.ProductId);
    var other = Manager();
    Assert.Equal("Rhino", Wait(() => voided)?.ProductTitle);
    tokens = null;
    await other.LogoutAsync(CancellationToken.None, null);
    Assert.Null(Wait(() => tokens)?.OAuth2Token);
    Assert.NotNull(tokens);
    Assert.Contains("POST /oauth2/token", server.Requests);
  }
}
