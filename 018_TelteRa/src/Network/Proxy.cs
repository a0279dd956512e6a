using System;
using System.Net;
using System.Net.Http;
using System.Threading;
using System.Threading.Tasks;
using WebSocketSharp;

namespace TelteRa.Network
{
  /// <summary>
  /// Network clients that go through the system's web proxy (WebRequest.DefaultWebProxy) with the
  /// user's default credentials, so they work where the proxy asks for authentication.
  /// </summary>
  public static class Proxy
  {
    public static HttpClient CreateHttpClient()
    {
      return new HttpClient(new HttpClientHandler
      {
        Proxy = WebRequest.DefaultWebProxy,
        UseProxy = WebRequest.DefaultWebProxy != null,
        DefaultProxyCredentials = CredentialCache.DefaultCredentials
      });
    }

    /// <summary>
    /// A WebSocket client (websocket-sharp) that connects through the system's web proxy when the
    /// address is not bypassed. Connect returns at once; the connection is made in the background.
    /// </summary>
    public class AuthenticatedProxyWebSocket
    {
      WebSocket socket;

      public event EventHandler OnOpen;
      public event EventHandler<CloseEventArgs> OnClose;
      public event EventHandler<ErrorEventArgs> OnError;
      public event EventHandler<MessageEventArgs> OnMessage;

      /// <summary>Connecting until Connect has made its socket, then the socket's state.</summary>
      public WebSocketState ReadyState { get { return socket == null ? WebSocketState.Connecting : socket.ReadyState; } }

      /// <summary>
      /// Connects to url with the given sub-protocols, trying up to attempts times until the token is
      /// cancelled.
      /// </summary>
      public void Connect(CancellationToken cancelToken, string url, uint attempts, string[] protocols)
      {
        socket = new WebSocket(url, protocols);
        var proxy = WebRequest.DefaultWebProxy;
        var uri = new Uri(url.Replace("wss://", "https://").Replace("ws://", "http://"));
        if (proxy != null && !proxy.IsBypassed(uri))
        {
          var proxyUri = proxy.GetProxy(uri);
          var credentials = CredentialCache.DefaultCredentials.GetCredential(proxyUri, "Basic");
          socket.SetProxy(proxyUri.GetLeftPart(UriPartial.Authority), credentials?.UserName, credentials?.Password);
        }
        socket.OnOpen += (sender, e) => OnOpen?.Invoke(this, e);
        socket.OnClose += (sender, e) => OnClose?.Invoke(this, e);
        socket.OnError += (sender, e) => OnError?.Invoke(this, e);
        socket.OnMessage += (sender, e) => OnMessage?.Invoke(this, e);
        var connecting = socket;
        Task.Run(() =>
        {
          for (uint i = 0; i < attempts && !cancelToken.IsCancellationRequested && connecting.ReadyState != WebSocketState.Open; i++)
          {
            try { connecting.Connect(); }
            catch (InvalidOperationException) { }
          }
        });
      }

      public void Close()
      {
        socket?.CloseAsync();
      }
    }
  }
}
