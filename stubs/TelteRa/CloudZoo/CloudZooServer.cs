// Stand-in for the account server (OAuth2) and the lease server of the account licences, run on this
// machine: the token and userinfo endpoints answer 401, the lease endpoint refuses every lease and every
// void with 403, anything else is not found. It never issues a token or a lease.
using System;
using System.Collections.Generic;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;

namespace TelteRa.CloudZoo
{
  public class CloudZooServer : IDisposable
  {
    readonly HttpListener listener = new HttpListener();

    /// <summary>Base address (http://127.0.0.1:port) to give the client in TELTERA_ACCOUNTS_URL and TELTERA_CLOUDZOO_URL.</summary>
    public string Url { get; private set; }

    /// <summary>"METHOD /path" of every request received, in order.</summary>
    public List<string> Requests { get; } = new List<string>();

    public CloudZooServer()
    {
      var probe = new TcpListener(IPAddress.Loopback, 0);
      probe.Start();
      var port = ((IPEndPoint)probe.LocalEndpoint).Port;
      probe.Stop();
      Url = "http://127.0.0.1:" + port;
      listener.Prefixes.Add(Url + "/");
      listener.Start();
      new Thread(Serve) { IsBackground = true }.Start();
    }

    void Serve()
    {
      while (listener.IsListening)
      {
        HttpListenerContext context;
        try { context = listener.GetContext(); } catch { return; }
        var path = context.Request.Url.AbsolutePath;
        lock (Requests) Requests.Add(context.Request.HttpMethod + " " + path);
        var response = context.Response;
        string body;
        if (path == "/oauth2/token" || path == "/oauth2/userinfo")
        {
          response.StatusCode = 401;
          body = "{\"error\":\"invalid_client\",\"error_description\":\"Client authentication failed.\"}";
        }
        else if (path.EndsWith("/license"))
        {
          response.StatusCode = 403;
          body = "{\"Message\":\"No license can be leased to this account.\"}";
        }
        else
        {
          response.StatusCode = 404;
          body = "{}";
        }
        response.ContentType = "application/json";
        var bytes = Encoding.UTF8.GetBytes(body);
        response.OutputStream.Write(bytes, 0, bytes.Length);
        response.Close();
      }
    }

    public void Dispose() { listener.Close(); }
  }
}
