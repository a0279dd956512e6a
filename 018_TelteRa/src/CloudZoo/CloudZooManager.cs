/*
 * Manages sign-in tokens and product leases for one account and keeps them in an IPC database
 * file, so every manager opened on the same path shares the same state. LoginAsync runs an
 * authorization-code sign-in through a local HTTP listener. GetLeaseAsync uses the resulting
 * OAuth2 token to request a lease per product, and VoidLeaseAsync, VoidAllLeasesAsync and
 * LogoutAsync release leases and tokens. Each read-modify-write of the stored data waits on a
 * named event handle and sets it again in a finally block. Two timers drive the background work: a
 * 2-second poll turns changes in the stored data into events and keeps a websocket open while any
 * current lease exists, and a 2-minute watch prunes dead leases and renews the rest. Server
 * messages on the websocket can void or renegotiate a lease.
 */
using System;
using System.Collections.Generic;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Text;
using System.Threading;
using System.Threading.Tasks;

using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Jose;

using TelteRa.IPC;
using TelteRa.Network;
using TelteRa.RhinoAccounts;

using System.IO;
using System.Web;
using System.Linq;
using System.Net;
using Newtonsoft.Json.Bson;
using WebSocketSharp;

using ErrorEventArgs = WebSocketSharp.ErrorEventArgs;
using Rhino.UI;

namespace TelteRa.CloudZoo
{
  using Extensions;

  public class CloudZooManager
  {
    /// <summary>
    /// Raised from _FileSync when the stored OAuth2 or OpenID token differs from the cached copy.
    /// </summary>
    public event EventHandler<OnAuthTokensChangedArgs> OnAuthTokensChanged;
    /// <summary>
    /// Raised from _FileSync for a new lease value whose product had no equal cached entry.
    /// </summary>
    public event EventHandler<OnLeaseChangedArgs> OnLeaseChanged;
    /// <summary>
    /// Raised from _FileSync when a new lease value Equals the cached entry for its product.
    /// </summary>
    public event EventHandler<OnLeaseUpdateFailedArgs> OnLeaseUpdateFailed;
    /// <summary>
    /// Raised from _FileSync for each product that newly appears in RemoteVoidMessages while its
    /// lease is still stored.
    /// </summary>
    public event EventHandler<OnLeaseRemotelyVoidedArgs> OnLeaseRemotelyVoided;
    /// <summary>
    /// Raised from _FileSync for each product whose lease key disappeared from the stored data.
    /// </summary>
    public event EventHandler<OnLeaseVoidedArgs> OnLeaseVoided;

    /// <summary>
    /// Separate locks keep each timer callback and the websocket setup from overlapping with
    /// itself; they do not guard the stored data, which is serialized through _eventHandle.
    /// </summary>
    private object _fileSyncLock = new object();
    private object _leaseWatchLock = new object();
    private object _webSocketSyncLock = new object();

    private Timer _fileSyncTimer;
    private Timer _leaseWatchTimer;
    /// <summary>
    /// Snapshot of the data as _FileSync last saw it, paired with the database version in
    /// _cahcedDataVersion; diffs against it decide which events to raise.
    /// </summary>
    private CloudZooData _cachedData = new CloudZooData();
    private Guid _cahcedDataVersion = Guid.Empty;
    private IPCDatabase<CloudZooData> _data;
    private AsyncEventHandle _eventHandle;
    private Proxy.AuthenticatedProxyWebSocket _websocket;

    public OAuth2Token OAuth2Token 
    {
      get
      {
        // GetData can return null when nothing is stored yet, so an empty CloudZooData stands in
        // and the token comes back null.
        return (_data.GetData() ?? new CloudZooData()).Oauth2Token;
      }
    }

    public OpenIDConnectToken OpenIDConnectToken
    {
      get
      {
        return (_data.GetData() ?? new CloudZooData()).OpenIdToken;
      }
    }

    /// <summary>
    /// Returns a fresh copy, so changes to the result are not written back.
    /// </summary>
    public IDictionary<Guid, LeaseToken> LeaseTokens
    {
      get
      {
        IDictionary<Guid, LeaseToken> leases;

        var data = _data.GetData() ?? new CloudZooData();
 
        leases = new Dictionary<Guid, LeaseToken>();

        foreach (var entry in data.LeaseTokens)
        {
          // Only unexpired leases issued for this manager's Version are exposed; others stay in
          // the store until _DeleteAllExpiredLeaseTokens removes them.
          if (entry.Value.IsValid && entry.Value.Version == Version)
          {
            leases[entry.Key] = entry.Value;
          }
        }

        return leases;
      }
    }

    public bool UseLocalhost { get; private set; }
    public CloudZooVersion Version { get; private set; }

    public CloudZooManager(string filepath, CloudZooVersion version, bool useLocalhost)
    {
      var dir = Path.GetDirectoryName(filepath);

      if (!Directory.Exists(dir))
      {
        Directory.CreateDirectory(dir);
      }

      // The second argument gives the database 1024 * 1024 bytes (1 MiB) of room for the
      // serialized data.
      _data = new IPCDatabase<CloudZooData>(filepath, 1024 * 1024);
      
      // The handle name is derived from the file path, so every manager built on the same path
      // waits on the same handle name, and their updates to the file take turns.
      var guid = Utilities.GenerateGuidFromData(Encoding.UTF8.GetBytes(filepath));
      _eventHandle = new AsyncEventHandle(true, "com.teltera.zoo.manager." + guid.ToString());

      // Both timers fire immediately (due time 0); file sync then repeats every 2 s and lease
      // watch every 120 s.
      _fileSyncTimer = new Timer(_FileSync, null, 0, 2000);
      _leaseWatchTimer = new Timer(_LeaseWatch, null, 0, 120000);

      Version = version;
      UseLocalhost = useLocalhost;
    }

    /// <summary>
    /// Calls the userinfo endpoint with the bearer token and builds a new OpenIDConnectToken from
    /// the existing raw ID token plus the returned claims. The caller must hold _eventHandle and
    /// store the result itself.
    /// </summary>
    private async Task<OpenIDConnectToken> _UpdateOpenIDConnectTokenAsync(CancellationToken cancelToken, OpenIDConnectToken currentToken, OAuth2Token oauth2Token)
    {
      try
      {
        using (var client = Proxy.CreateHttpClient())
        {
          var request = new HttpRequestMessage(HttpMethod.Get, (Secrets.RhinoAccountsServer ?? "https://accounts.rhino3d.com") + "/oauth2/userinfo");
          request.Headers.Authorization = new AuthenticationHeaderValue("Bearer", oauth2Token.RawToken);
          request.Headers.AcceptLanguage.Add(Utilities.AcceptLanguageHeader());

          var response = await client.SendAsync(request, cancelToken).ConfigureAwait(false);

          if (!response.IsSuccessStatusCode)
          {
            // A non-success status becomes a server exception built from the body; transport and
            // JSON failures below are wrapped in account-specific exceptions.
            throw RhinoAccountsServerException.FromRawResponse(await response.Content.ReadAsStringAsync().ConfigureAwait(false));
          }
          else
          {
            var idtoken = currentToken.RawToken;
            var userinfo = await response.Content.ReadAsStringAsync().ConfigureAwait(false);
            return new OpenIDConnectToken(idtoken, JsonConvert.DeserializeObject<IDictionary<object, object>>(userinfo));
          }
        }
      }
      catch (HttpRequestException ex)
      {
        throw new RhinoAccountsServerNotReachableException(ex);
      }
      catch (JsonException ex)
      {
        throw new RhinoAccountsInvalidResponseException(ex);
      }
    }

    /// <summary>
    /// Refreshes the stored OpenID claims under the event handle. It needs both stored tokens and
    /// an unexpired OAuth2 token, and otherwise throws TelteRaCloudZooMissingAuthTokenException
    /// without making a network call.
    /// </summary>
    public async Task<OpenIDConnectToken> UpdateOpenIDConnectTokenAsync(CancellationToken cancelToken, IProgress<ProgressInfo> progress)
    {
      await _eventHandle.WaitAsync(cancelToken).ConfigureAwait(false);

      try
      {
        progress?.Report(new ProgressInfo(ProgressState.UpdatingOpenIDToken));
        
        var data = _data.GetData() ?? new CloudZooData();

        if (data.Oauth2Token == null || data.OpenIdToken == null || data.Oauth2Token.IsExpired)
        {
          throw new TelteRaCloudZooMissingAuthTokenException();
        }

        var token = await _UpdateOpenIDConnectTokenAsync(cancelToken, data.OpenIdToken, data.Oauth2Token).ConfigureAwait(false);

        data.OpenIdToken = token;
        _data.SetData(data);

        return token;
      }
      finally
      {
        _eventHandle.Set();
      }
    }

    /// <summary>
    /// Runs an OAuth2 authorization-code sign-in: it listens on a loopback redirect URI, opens the
    /// system browser at the authorize URL, waits for the redirect, checks state, then trades the
    /// code for tokens at the token endpoint. Either element of the returned tuple is null if the
    /// server omits that token.
    /// </summary>
    private async Task<Tuple<OAuth2Token, OpenIDConnectToken>> _GetAuthTokensAsync(CancellationToken cancelToken, IProgress<ProgressInfo> progress, string clientId, string clientSecret, ICollection<string> redirectURIs, string prompt = null, uint? maxAge = null)
    {
      try
      {
        var listener = new AsyncHttpServer();
        string chosenRedirectUri = null;
        Task<AsyncHttpServer.AsyncHttpServerContext> listenTask = null;
        // A random 64-character value sent with the authorize request and compared on the
        // redirect, so a redirect not started by this call is rejected.
        var state = Utilities.GenerateRandomURLSafeString(64);

        var proxy = WebRequest.DefaultWebProxy;
        // A URI is kept only when there is no default proxy or the proxy bypasses it, so the
        // browser's redirect reaches the local listener directly. Where is lazy, so the filter is
        // re-evaluated by FirstOrDefault and by the loop.
        var validRedirectUris = redirectURIs.Where(x => proxy == null || proxy.IsBypassed(new Uri(x)));

        if (validRedirectUris.FirstOrDefault() == null)
        {
          throw new RhinoAccountsProxyException();
        }

        // The first candidate the listener can bind wins; later URIs are not tried once one
        // succeeds.
        foreach (var redirectUri in validRedirectUris)
        {
          if (listener.CanBindToPrefix(redirectUri))
          {
            listenTask = listener.ListenAsync(new[] { redirectUri }, cancelToken);
            chosenRedirectUri = redirectUri;
            break;
          }
        }

        if (listenTask == null)
        {
          throw new RhinoAccountsCannotListenException();
        }

        var queryString = HttpUtility.ParseQueryString(string.Empty);
        queryString.Add("state", state);
        queryString.Add("response_type", "code");
        queryString.Add("client_id", clientId);
        queryString.Add("scope", "openid profile email groups licenses");
        queryString.Add("redirect_uri", chosenRedirectUri);

        if (prompt != null)
        {
          queryString.Add("prompt", prompt);
        }

        if (maxAge != null)
        {
          queryString.Add("max_age", maxAge.ToString());
        }

        // ToQueryString encodes the collected parameters; prompt and max_age are added only when
        // the caller passes them.
        var authUrl = (Secrets.RhinoAccountsServer ?? "https://accounts.rhino3d.com") + "/oauth2/auth?" + queryString.ToQueryString();

        // The URL is reported as well as opened, so a progress consumer can show it if the browser
        // does not open.
        progress?.Report(new ProgressInfo(ProgressState.AwaitingLogin, new Dictionary<object, object>() { ["auth_url"] = authUrl }));

        Utilities.OpenResourceWithSystem(authUrl);

        using (var context = await listenTask.ConfigureAwait(false))
        {
          // Verbatim interpolated string: the doubled braces are literal CSS braces, and only the
          // localized message is interpolated.
          var responseString = $@"
            <!doctype html>
            <html>
            <head>
              <meta charset=""utf-8"">
              <title>Rhinoceros</title>
              <style>
  	            @keyframes fadeIn {{
                    0% {{opacity: 0.1;}}
                    100% {{opacity: 1;}}
	              }}
	
	              .fadeIn {{
                      animation-duration: 5s;
		                  animation-name: fadeIn;
	              }}
              </style>
            </head>
            <body style=""text-align: center; font-family: Lato, 'Helvetica Neue', Helvetica, Arial, sans-serif;"">
	            <div><img src=""https://elisapi.teltera.com/media/2"" alt=""Rhinoceros"" style=""width: 256px; height: 256px;"" class=""fadeIn""></div>
	            <p>{Rhino.UI.Localization.LocalizeString("Login completed. Please go back to Rhino.", 1)}</p>
            </body>
            <script>
            document.getElementById(""close"").addEventListener(""click"", function() {{ window.close(); }});
            </script>
            </html>
          ";

          // The page is written before the query is checked, so the browser shows it even when the
          // state or error checks below throw.
          var buffer = Encoding.UTF8.GetBytes(responseString);

          context.Context.Response.Headers.Add("Content-Type", "text/html");
          context.Context.Response.ContentLength64 = buffer.Length;
          context.Context.Response.OutputStream.Write(buffer, 0, buffer.Length);

          var query = HttpUtility.ParseQueryString(context.Context.Request.Url.Query);

          if (query.Get("state") != state)
          {
            // Both state values go into the exception's Data for diagnosis.
            throw new RhinoAccountsInvalidStateException { Data = { ["Request State"] = query.Get("state"), ["Inner State"] = state, } };
          }
          else if (query.Get("error") != null)
          {
            throw new RhinoAccountsException { Data = { ["Error in Query String"] = query.Get("error") } };
          }
          else
          {
            using (var client = Proxy.CreateHttpClient())
            {
              try
              {
                var content = new FormUrlEncodedContent(new[]
                {
                  new KeyValuePair<string, string>("code", query.Get("code")),
                  new KeyValuePair<string, string>("redirect_uri", chosenRedirectUri),
                  new KeyValuePair<string, string>("grant_type", "authorization_code")
                });

                var request = new HttpRequestMessage(HttpMethod.Post, (Secrets.RhinoAccountsServer ?? "https://accounts.rhino3d.com") + "/oauth2/token");
                // The code exchange authenticates the client with Basic credentials built from
                // clientId and clientSecret.
                request.Headers.Authorization = Utilities.BasicAuthenticationHeader(clientId, clientSecret);
                request.Headers.AcceptLanguage.Add(Utilities.AcceptLanguageHeader());
                request.Content = content;

                var response = await client.SendAsync(request, cancelToken).ConfigureAwait(false);

                if (!response.IsSuccessStatusCode)
                {
                  throw RhinoAccountsServerException.FromRawResponse(await response.Content.ReadAsStringAsync().ConfigureAwait(false));
                }
                else
                {
                  var result = JsonConvert.DeserializeObject<Dictionary<string, object>>(await response.Content.ReadAsStringAsync().ConfigureAwait(false));

                  OpenIDConnectToken openIDConnectToken = null;
                  OAuth2Token oauth2Token = null;

                  if (result.ContainsKey("id_token"))
                  {
                    openIDConnectToken = new OpenIDConnectToken(result["id_token"].ToString());
                  }

                  if (result.ContainsKey("access_token"))
                  {
                    // expires_in and scope are read only when access_token is present; int.Parse
                    // throws if expires_in is not an integer string.
                    oauth2Token = new OAuth2Token(result["access_token"].ToString(), int.Parse(result["expires_in"].ToString()), result["scope"].ToString());
                  }


                  // Moves focus back from the browser to this process once the tokens arrive.
                  Utilities.BringCurrentProcessToForeground();

                  return new Tuple<OAuth2Token, OpenIDConnectToken>(oauth2Token, openIDConnectToken);
                }
              }
              catch (HttpRequestException ex)
              {
                throw new RhinoAccountsServerNotReachableException(ex);
              }
            }
          }
        }
      }
      catch (HttpListenerException ex)
      {
        throw new RhinoAccountsCannotListenException(ex);
      }
    }

    /// <summary>
    /// Signs in under the event handle and stores both tokens. If an OpenID token is already
    /// stored, the new one must have the same Sub; a different account throws a mismatch exception
    /// showing each account's name and first email, and nothing is stored.
    /// </summary>
    public async Task<Tuple<OAuth2Token, OpenIDConnectToken>> LoginAsync(CancellationToken cancelToken, IProgress<ProgressInfo> progress)
    {
      await _eventHandle.WaitAsync(cancelToken).ConfigureAwait(false);

      try
      {
        var data = _data.GetData() ?? new CloudZooData();

        var tokens = await _GetAuthTokensAsync(cancelToken, progress, "cloud_zoo_client", "<client-secret>", Secrets.RhinoAccountsRedirectURIs).ConfigureAwait(false);
        
        if (data.OpenIdToken != null && data.OpenIdToken.Sub != tokens.Item2.Sub)
        {
          throw new TelteRaCloudZooAuthTokenMismatchException($"{data.OpenIdToken.Name} - {data.OpenIdToken.Emails.First()}", $"{tokens.Item2.Name} - {tokens.Item2.Emails.First()}");
        }

        data.Oauth2Token = tokens.Item1;
        data.OpenIdToken = tokens.Item2;

        _data.SetData(data);

        return tokens;
      }
      finally
      {
        _eventHandle.Set();
      }
    }

    /// <summary>
    /// Only does work when an OAuth2 token is stored. The revocation call ignores transport errors,
    /// but a failure while voiding leases propagates before SetData, so the stored tokens and
    /// leases stay in place.
    /// </summary>
    public async Task LogoutAsync(CancellationToken cancelToken, IProgress<ProgressInfo> progress)
    {
      await _eventHandle.WaitAsync(cancelToken).ConfigureAwait(false);

      try
      {
        progress?.Report(new ProgressInfo(ProgressState.LoggingOut));

        var data = _data.GetData() ?? new CloudZooData();

        if (data.Oauth2Token != null)
        {
          await _VoidAuthTokenAsync(cancelToken, data.Oauth2Token).ConfigureAwait(false);
          await _VoidLeasesAsync(cancelToken, data.LeaseTokens.Values).ConfigureAwait(false);

          data.Oauth2Token = null;
          data.OpenIdToken = null;
          data.LeaseTokens.Clear();

          _data.SetData(data);
        }
      }
      finally
      {
        _eventHandle.Set();
      }
    }

    /// <summary>
    /// Two phases. The first, outside the event handle, checks the stored lease for productId and,
    /// if it is missing, expired, of another Version or forceUpdate is set, runs the caller's login
    /// task and optional group selector. The second, under the handle, requires an unexpired OAuth2
    /// token and requests or reuses the lease. A false return from loginTask throws
    /// UserCancelledLoginCloudZooException.
    /// </summary>
    public async Task<Tuple<LeaseToken, OAuth2Token, OpenIDConnectToken>> GetLeaseAsync(CancellationToken cancelToken, IProgress<ProgressInfo> progress, Func<CancellationToken, Task<bool>> loginTask, Func<CancellationToken, Func<Task<OpenIDConnectToken>>, Task<string>> groupIdSelectorTask, Guid productId, bool forceUpdate = false)
    {
      LeaseToken leaseToken = null;
      string groupId = null;

      {
        progress?.Report(new ProgressInfo(ProgressState.GettingLease));
        progress?.Report(new ProgressInfo(ProgressState.CheckingExistingLease));

        {
          var data = _data.GetData() ?? new CloudZooData();

          if (data.LeaseTokens.ContainsKey(productId))
          {
            leaseToken = data.LeaseTokens[productId];
          }

          if (leaseToken == null || !leaseToken.IsValid || forceUpdate || leaseToken.Version != Version)
          {
            progress?.Report(new ProgressInfo(ProgressState.InitiatingLogin));

            if (!await loginTask(cancelToken).ConfigureAwait(false))
            {
              throw new UserCancelledLoginCloudZooException();
            }
            else
            {
              progress?.Report(new ProgressInfo(ProgressState.LoginCompleted));

              data = _data.GetData() ?? new CloudZooData();

              if (groupIdSelectorTask != null )
              {
                // The selector receives a callback that refreshes the OpenID claims under the
                // event handle and stores them. The handle is not held while the selector itself
                // runs, since this method takes the handle only after the selector returns.
                groupId = await groupIdSelectorTask(cancelToken, async () =>
                {
                  progress?.Report(new ProgressInfo(ProgressState.UpdatingOpenIDToken));

                  await _eventHandle.WaitAsync(cancelToken).ConfigureAwait(false);

                  try
                  {
                    data = _data.GetData() ?? new CloudZooData();

                    var token = await _UpdateOpenIDConnectTokenAsync(cancelToken, data.OpenIdToken, data.Oauth2Token).ConfigureAwait(false);

                    data.OpenIdToken = token;
                    _data.SetData(data);

                    return token;
                  }
                  finally
                  {
                    _eventHandle.Set();
                  }
                }).ConfigureAwait(false);
              }
            }
          }
          else
          {
            progress?.Report(new ProgressInfo(ProgressState.ExistingLeaseFound));
          }
        }
      }

      // Stored data is read again here because the login and group selection may have changed it.
      await _eventHandle.WaitAsync(cancelToken).ConfigureAwait(false);

      try
      {
        var data = _data.GetData() ?? new CloudZooData();

        if (data.Oauth2Token == null || data.Oauth2Token.IsExpired)
        {
          throw new TelteRaCloudZooMissingAuthTokenException();
        }

        // A new lease is requested when the earlier lease was missing, expired, forced or of
        // another Version, or when the store still holds an equal lease for the product. The
        // earlier lease is reused only when the stored entry has changed or gone in the meantime.
        if (leaseToken == null || !leaseToken.IsValid || forceUpdate || (data.LeaseTokens.ContainsKey(productId) && leaseToken.Equals(data.LeaseTokens[productId])) || leaseToken.Version != Version)
        {
          progress?.Report(new ProgressInfo(ProgressState.RequestingLease));

          leaseToken = await _GetLeaseTokenAsync(cancelToken, data.Oauth2Token, productId, groupId).ConfigureAwait(false);

          data.LeaseTokens[productId] = leaseToken;

        }
        else
        {
          progress?.Report(new ProgressInfo(ProgressState.UsingExistingLease));
        }

        // Written back in both branches, so even a reuse bumps the stored data.
        _data.SetData(data);

        return new Tuple<LeaseToken, OAuth2Token, OpenIDConnectToken>(leaseToken, data.Oauth2Token, data.OpenIdToken);
      }
      finally
      {
        _eventHandle.Set();
      }
    }

    /// <summary>
    /// Posts Device, GroupId (null allowed) and ProductId as JSON to the lease endpoint for this
    /// Version and UseLocalhost, and wraps the response body in a LeaseToken tagged with the
    /// current Version. Callers hold _eventHandle or run inside a method that already waited on it.
    /// </summary>
    private async Task<LeaseToken> _GetLeaseTokenAsync(CancellationToken cancelToken, OAuth2Token oauth2Token, Guid productId, string groupId = null)
    {
      var parameters = new Dictionary<string, object>();

      parameters["Device"] = Utilities.GetCurrentDevice();
      parameters["GroupId"] = groupId;
      parameters["ProductId"] = productId;

      using (var client = Proxy.CreateHttpClient())
      {
        var request = new HttpRequestMessage(HttpMethod.Post, Secrets.GetCloudZooLeaseEndpoint(UseLocalhost, Version));
        request.Headers.Authorization = new AuthenticationHeaderValue("Bearer", oauth2Token.RawToken);
        request.Headers.AcceptLanguage.Add(Utilities.AcceptLanguageHeader());
        request.Content = new StringContent(JsonConvert.SerializeObject(parameters), Encoding.UTF8, "application/json");

        try
        {
          var response = await client.SendAsync(request, cancelToken).ConfigureAwait(false);

          if (!response.IsSuccessStatusCode)
          {
            throw TelteRaCloudZooServerException.FromRawResponse(await response.Content.ReadAsStringAsync().ConfigureAwait(false));
          }
          else
          {
            var result = await response.Content.ReadAsStringAsync().ConfigureAwait(false);

            return new LeaseToken(result, Version);
          }
        }
        catch (HttpRequestException ex)
        {
          throw new TelteRaCloudZooServerNotReachableException(ex);
        }
      }
    }

    /// <summary>
    /// Does nothing when no lease is stored for productId. If the server call throws, the entry
    /// stays stored.
    /// </summary>
    public async Task VoidLeaseAsync(CancellationToken cancelToken, IProgress<ProgressInfo> progress, Guid productId)
    {
      await _eventHandle.WaitAsync(cancelToken).ConfigureAwait(false);

      try
      {
        progress?.Report(new ProgressInfo(ProgressState.VoidingLease));

        var data = _data.GetData() ?? new CloudZooData();

        if (data.LeaseTokens.ContainsKey(productId))
        {
          await _VoidLeaseAsync(cancelToken, data.LeaseTokens[productId]).ConfigureAwait(false);
          data.LeaseTokens.Remove(productId);
          _data.SetData(data);
        }
      }
      finally
      {
        _eventHandle.Set();
      }
    }

    /// <summary>
    /// The stored leases are cleared only after every void call awaited here succeeds.
    /// </summary>
    public async Task VoidAllLeasesAsync(CancellationToken cancelToken, IProgress<ProgressInfo> progress)
    {
      await _eventHandle.WaitAsync(cancelToken).ConfigureAwait(false);

      try
      {
        progress?.Report(new ProgressInfo(ProgressState.VoidingLeases));

        var data = _data.GetData() ?? new CloudZooData();

        await _VoidLeasesAsync(cancelToken, data.LeaseTokens.Values).ConfigureAwait(false);
        data.LeaseTokens.Clear();
        _data.SetData(data);
      }
      finally
      {
        _eventHandle.Set();
      }
    }

    /// <summary>
    /// Posts the token to the token endpoint as a form field. The response status is not checked
    /// and HttpRequestException is swallowed, so sign-out continues when the server is unreachable.
    /// </summary>
    private async Task _VoidAuthTokenAsync(CancellationToken cancelToken, OAuth2Token oauth2Token)
    {
      try
      {
        using (var client = Proxy.CreateHttpClient())
        {
          var content = new FormUrlEncodedContent(new[]
          {
            new KeyValuePair<string, string>("token", oauth2Token.RawToken)
          });

          var request = new HttpRequestMessage(HttpMethod.Post, (Secrets.RhinoAccountsServer ?? "https://accounts.rhino3d.com") + "/oauth2/token");
          request.Headers.AcceptLanguage.Add(Utilities.AcceptLanguageHeader());
          request.Content = content;
          var response = await client.SendAsync(request, cancelToken).ConfigureAwait(false);
        }
      }
      catch (HttpRequestException)
      {
      }
    }

    /// <summary>
    /// Sends DELETE with the raw lease in the query string and no Authorization header; a
    /// non-success status or transport failure becomes a server exception.
    /// </summary>
    private async Task _VoidLeaseAsync(CancellationToken cancelToken, LeaseToken leaseToken)
    {
      using (var client = Proxy.CreateHttpClient())
      {
        var request = new HttpRequestMessage(HttpMethod.Delete, Secrets.GetCloudZooLeaseEndpoint(UseLocalhost, Version) + "?lease=" + leaseToken.RawToken);
        request.Headers.AcceptLanguage.Add(Utilities.AcceptLanguageHeader());

        try
        {
          var response = await client.SendAsync(request, cancelToken).ConfigureAwait(false);

          if (!response.IsSuccessStatusCode)
          {
            throw TelteRaCloudZooServerException.FromRawResponse(await response.Content.ReadAsStringAsync().ConfigureAwait(false));
          }
        }
        catch (HttpRequestException ex)
        {
          throw new TelteRaCloudZooServerNotReachableException(ex);
        }
      }
    }

    /// <summary>
    /// All deletes start before any is awaited, so they run concurrently. Awaiting in order means
    /// the first failure propagates while the remaining tasks keep running unobserved.
    /// </summary>
    private async Task _VoidLeasesAsync(CancellationToken cancelToken, ICollection<LeaseToken> leaseTokens)
    {
      var leaseTasks = new List<Task>();

      foreach (var token in leaseTokens)
      {
        leaseTasks.Add(_VoidLeaseAsync(cancelToken, token));
      }

      foreach (var task in leaseTasks)
      {
        await task.ConfigureAwait(false);
      }
    }

    /// <summary>
    /// Keeps one websocket per manager open exactly while some stored lease is valid for this
    /// Version. An existing socket is replaced only when it is closing, closed or forceReconnection
    /// is set; when no such lease exists, any open or connecting socket is closed.
    /// </summary>
    private void _WebSocketSync(bool forceReconnection, CloudZooData newData)
    {
      lock (_webSocketSyncLock)
      {
        var validLeaseTokens = newData.LeaseTokens.Values.ToList().Where(x => x.IsValid && x.Version == Version);

        if (validLeaseTokens.FirstOrDefault() != null)
        {
          if (_websocket == null || _websocket.ReadyState == WebSocketState.Closed || _websocket.ReadyState == WebSocketState.Closing || forceReconnection)
          {
            if (_websocket != null)
            {
              if (_websocket.ReadyState == WebSocketState.Open || _websocket.ReadyState == WebSocketState.Connecting)
              {
                _websocket.Close();
              }
            }

            var device = Utilities.GetCurrentDevice();

            var queryString = HttpUtility.ParseQueryString(string.Empty);

            // One groupIds parameter is added per group key in the OpenID token, so this path
            // needs a stored OpenID token whenever a valid lease exists.
            foreach (var groupId in newData.OpenIdToken.AllGroups.Keys)
            {
              queryString.Add("groupIds", groupId);
            }

            // Only the first valid lease is sent, whichever product it belongs to.
            queryString.Add("lease", validLeaseTokens.First().RawToken);
            queryString.Add("deviceName", device.Name);
            queryString.Add("devicePlatform", device.Platform.ToString());
            queryString.Add("languageId", device.LanguageId);

            _websocket = new Proxy.AuthenticatedProxyWebSocket();
            _websocket.OnClose += (sender, e) => { };

            _websocket.OnOpen += (sender, e) => { };

            _websocket.OnError += (sender, e) => { };

            // Handles server commands; only cmdLeaseVoid is acted on. The product and group are
            // first checked against a plain read, then checked again under the event handle
            // against a fresh read, because another writer may have changed the lease between the
            // two.
            _websocket.OnMessage += (sender, e) =>
            {
              var contents = JsonConvert.DeserializeObject<Dictionary<string, object>>(e.Data);

              if (contents["Command"].ToString() == "cmdLeaseVoid")
              {
                // A missing or null ProductId becomes Guid.Empty. The message and group may stay
                // null; a null group is matched only against a stored lease whose GroupId is also
                // null.
                var productId = contents.ContainsKey("ProductId") && contents["ProductId"] != null ? new Guid(contents["ProductId"].ToString()) : Guid.Empty;
                var message = contents.ContainsKey("Message") ? contents["Message"]?.ToString() : null;
                var groupId = contents.ContainsKey("GroupId") ? contents["GroupId"]?.ToString() : null;
                // The as-cast turns any non-boolean value into null, and null counts as allowing
                // renegotiation below.
                var autoRenegotiate = contents.ContainsKey("AutoRenegotiate") ? contents["AutoRenegotiate"] as bool? : null;

                var oldData = _data.GetData() ?? new CloudZooData();

                if (oldData.LeaseTokens.ContainsKey(productId) && oldData.LeaseTokens[productId].GroupId == groupId)
                {
                  _eventHandle.Wait();

                  try
                  {
                    var newerData = _data.GetData() ?? new CloudZooData();

                    // Skipped when a void message is already recorded for the product, so a
                    // repeated command is not handled twice.
                    if (newerData.LeaseTokens.ContainsKey(productId) && newerData.LeaseTokens[productId].GroupId == groupId && !newerData.RemoteVoidMessages.ContainsKey(productId))
                    {
                      // Renegotiation needs a group and AutoRenegotiate not explicitly false. For
                      // example, a message with a group and no AutoRenegotiate key requests a new
                      // lease, while one without a group records a remote-void message.
                      if (groupId != null && autoRenegotiate != false)
                      {
                        // If the lease changed between the two reads, nothing is replaced, but the
                        // data is still written back below.
                        if (oldData.LeaseTokens[productId].Equals(newerData.LeaseTokens[productId]))
                        {
                          try
                          {

                            // Blocks this message handler for up to 100 000 ms while the new lease
                            // is requested; any failure is unwrapped from the AggregateException
                            // and kept as the product's remote-void message.
                            newerData.LeaseTokens[productId] = _GetLeaseTokenAsync(new CancellationTokenSource(100000).Token, newerData.Oauth2Token, productId, groupId).Result;
                          }
                          catch (AggregateException ex)
                          {
                            newerData.RemoteVoidMessages[productId] = new ExceptionInfo(ex.InnerException);
                          }
                        }
                      }
                      else
                      {
                        newerData.RemoteVoidMessages[productId] = new ExceptionInfo(new TelteRaCloudZooLeaseRemotelyVoidedException(message));
                      }

                      _data.SetData(newerData);
                    }
                  }
                  finally
                  {
                    _eventHandle.Set();
                  }
                }
              }
            };

            _websocket.Connect(new CancellationTokenSource(120000).Token, Secrets.GetCloudZooWebSocketEndpoint(UseLocalhost, Version) + "?" + queryString.ToQueryString(), 2u, new string[0]);
          }
        }
        else
        {
          if (_websocket != null)
          {
            if (_websocket.ReadyState == WebSocketState.Open || _websocket.ReadyState == WebSocketState.Connecting)
            {
              _websocket.Close();
            }
          }
        }
      }
    }

    /// <summary>
    /// Runs every 2 s and does work only when the database version differs from the cached one. It
    /// diffs the stored data against _cachedData, raises events, syncs the websocket, and only then
    /// replaces the cache, so a failure earlier in the pass leaves the old cache and the next tick
    /// retries.
    /// </summary>
    private void _FileSync(object state)
    {
      lock (_fileSyncLock)
      {
        if (_cahcedDataVersion != _data.GetVersion())
        {
          Guid version;
          var reconnect = false;
          var data = _data.GetData(out version) ?? new CloudZooData();

          if (!object.Equals(_cachedData.Oauth2Token, data.Oauth2Token) || !object.Equals(_cachedData.OpenIdToken, data.OpenIdToken))
          {
            // Only a change in the OpenID token forces a reconnect, since the socket query carries
            // its groups; an OAuth2-only change raises the event without reconnecting.
            reconnect = !object.Equals(_cachedData.OpenIdToken, data.OpenIdToken);

            OnAuthTokensChanged?.Invoke(this, new OnAuthTokensChangedArgs(data.Oauth2Token, data.OpenIdToken));
          }

          // Except compares with each type's default equality, so these sets depend on how
          // LeaseToken defines Equals and GetHashCode.
          var newLeases = data.LeaseTokens.Values.Except(_cachedData.LeaseTokens.Values);

          var newVoids = data.RemoteVoidMessages.Keys.Except(_cachedData.RemoteVoidMessages.Keys);

          var removedLeases = _cachedData.LeaseTokens.Keys.Except(data.LeaseTokens.Keys);

          foreach (var newLease in newLeases)
          {
            if (_cachedData.LeaseTokens.ContainsKey(newLease.ProductId) && _cachedData.LeaseTokens[newLease.ProductId].Equals(newLease) )
            {
              OnLeaseUpdateFailed?.Invoke(this, new OnLeaseUpdateFailedArgs(newLease));
            }
            else
            {
              OnLeaseChanged?.Invoke(this, new OnLeaseChangedArgs(newLease, data.Oauth2Token, data.OpenIdToken));
            }
          }
          
          foreach (var newVoid in newVoids)
          {
            LeaseToken token;

            data.LeaseTokens.TryGetValue(newVoid, out token);

            // A void message whose lease has already been removed raises no event.
            if (token != null)
            {
              var message = data.RemoteVoidMessages.ContainsKey(newVoid) ? data.RemoteVoidMessages[newVoid] : null;
              OnLeaseRemotelyVoided?.Invoke(this, new OnLeaseRemotelyVoidedArgs(token, message));
            }
          }

          foreach (var removedLease in removedLeases)
          {
            var removed = _cachedData.LeaseTokens[removedLease];
            OnLeaseVoided?.Invoke(this, new OnLeaseVoidedArgs(removedLease, removed.ProductTitle, removed.ProductVersion, removed.ProductType));
          }

          _WebSocketSync(reconnect, data);

          _cahcedDataVersion = version;
          _cachedData = data;
        }


      }
    }

    /// <summary>
    /// Runs every 120 s: prunes dead leases, makes sure the socket matches the remaining ones, then
    /// renews leases with a 120 000 ms limit. A timeout that surfaces as OperationCanceledException
    /// ends the pass quietly; any other error is rethrown from the timer thread.
    /// </summary>
    private void _LeaseWatch(object state)
    {
      lock (_leaseWatchLock)
      {
        _DeleteAllExpiredLeaseTokens();

        _WebSocketSync(false, _data.GetData());

        try
        {
          _UpdateAllLeaseTokensAsync(new CancellationTokenSource(120000).Token).Wait();
        }
        catch (AggregateException ex)
        {
          if (ex.InnerException is OperationCanceledException)
          {
            return;
          }

          throw;
        }
      }
    }

    private void _DeleteAllExpiredLeaseTokens()
    {
      _eventHandle.Wait();

      try
      {
        var data = _data.GetData() ?? new CloudZooData();
        // Iterates over a copy because entries are removed from data.LeaseTokens inside the loop.
        var toRemove = new Dictionary<Guid, LeaseToken>(data.LeaseTokens);

        foreach (var token in toRemove)
        {
          if (!token.Value.IsValid || token.Value.Version != Version )
          {
            data.LeaseTokens.Remove(token.Key);
          }
        }

        // Written back even when nothing was removed.
        _data.SetData(data);
      }
      finally
      {
        _eventHandle.Set();
      }
    }

    /// <summary>
    /// Renews each valid, current-Version lease that has no remote-void message and is due.
    /// Requests start together and are awaited in order, and each result or failure is recorded per
    /// product before one final SetData.
    /// </summary>
    private async Task _UpdateAllLeaseTokensAsync(CancellationToken cancelToken)
    {
      await _eventHandle.WaitAsync(cancelToken).ConfigureAwait(false);

      try
      {
        var leaseTasks = new Dictionary<Guid, Task<LeaseToken>>();

        var data = _data.GetData() ?? new CloudZooData();

        var tokenEntries = new Dictionary<Guid, LeaseToken>(data.LeaseTokens);

        foreach (var tokenEntry in tokenEntries)
        {
          if (tokenEntry.Value.IsValid && !data.RemoteVoidMessages.ContainsKey(tokenEntry.Key) && tokenEntry.Value.Version == Version)
          {
            var failureDelta = 0.0;
            var failureWindow = 0.0;
            if (tokenEntry.Value.LastUpdateFailureTime != null)
            {
              // Iat and Exp must have values for any lease reaching here; .Value throws otherwise.
              failureDelta = (DateTime.UtcNow - tokenEntry.Value.LastUpdateFailureTime.Value).TotalSeconds;
              failureWindow = (tokenEntry.Value.Exp.Value - tokenEntry.Value.LastUpdateFailureTime.Value).TotalSeconds;
            }

            var tmpDelta = (DateTime.UtcNow - tokenEntry.Value.Iat.Value).TotalSeconds;
            var tmpWindow = (tokenEntry.Value.Exp.Value - tokenEntry.Value.Iat.Value).TotalSeconds;

            // With no earlier failure, a lease is due once more than a tenth of its lifetime has
            // passed: Iat 0 s and Exp 3600 s make it due after 360 s. After a failure, the clock
            // restarts from the failure time: a failure at 1000 s with Exp at 3600 s gives a 2600
            // s window, so the retry waits until more than 260 s after the failure.
            if ((tokenEntry.Value.LastUpdateFailureTime != null || tmpDelta > tmpWindow / 10) && (tokenEntry.Value.LastUpdateFailureTime == null || failureDelta > failureWindow / 10))
            {
              if (data.Oauth2Token == null || data.Oauth2Token.IsExpired)
              {
                // Without a usable OAuth2 token no request is sent; the lease is rewritten with
                // the same raw token and Version, a new id, the current time as failure time, and
                // the missing-token exception.
                var badLease = new LeaseToken(tokenEntry.Value.RawToken, tokenEntry.Value.Version, Guid.NewGuid(), DateTime.UtcNow, new ExceptionInfo(new TelteRaCloudZooMissingAuthTokenException()));
                data.LeaseTokens[tokenEntry.Key] = badLease;
              }
              else
              {
                leaseTasks[tokenEntry.Key] = _GetLeaseTokenAsync(cancelToken, data.Oauth2Token, tokenEntry.Value.ProductId, tokenEntry.Value.GroupId);
              }
            }
          }
        }

        foreach (var kvp in leaseTasks)
        {
          try
          {
            var newToken = await kvp.Value.ConfigureAwait(false);
            // Stored under the ProductId of the returned token rather than under the loop key.
            data.LeaseTokens[newToken.ProductId] = newToken;
          }
          catch (Exception ex)
          {
            // A failed renewal keeps the old raw token but records the failure time, which pushes
            // the next attempt back by the rule above.
            var badLease = new LeaseToken(data.LeaseTokens[kvp.Key].RawToken, data.LeaseTokens[kvp.Key].Version, Guid.NewGuid(), DateTime.UtcNow, new ExceptionInfo(ex));
            data.LeaseTokens[kvp.Key] = badLease;
          }
        }

        _data.SetData(data);
      }
      finally
      {
        _eventHandle.Set();
      }
    }

    /// <summary>
    /// Everything persisted in the shared database. Both dictionaries start empty, so a new
    /// instance never has null collections; RemoteVoidMessages maps a product to the error recorded
    /// when its lease was voided by the server.
    /// </summary>
    internal class CloudZooData
    {
      public OpenIDConnectToken OpenIdToken { get; set; }
      public OAuth2Token Oauth2Token { get; set; }
      public Dictionary<Guid, LeaseToken> LeaseTokens { get; set; } = new Dictionary<Guid, LeaseToken>();
      public Dictionary<Guid, ExceptionInfo> RemoteVoidMessages { get; set; } = new Dictionary<Guid, ExceptionInfo>();
    }
  }
}
