// Stand-in for the vendor's online licence validation server, run on this machine: it answers the
// reachability ping and refuses every validation with an error reply; it prints what each request sent.
using System;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;

namespace TelteRa.License
{
  public class ValidationServer : IDisposable
  {
    readonly HttpListener listener = new HttpListener();

    /// <summary>Base address (http://127.0.0.1:port) to give the client as its validation server.</summary>
    public string Url { get; private set; }

    public ValidationServer()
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
        var response = context.Response;
        if (context.Request.Url.AbsolutePath == "/ping")
          response.StatusCode = 200;
        else
        {
          // What the client sent, for the run to read.
          using (var sent = new System.IO.StreamReader(context.Request.InputStream))
            Console.WriteLine("[validation server] " + context.Request.HttpMethod + " " + context.Request.Url.AbsolutePath + " " + sent.ReadToEnd());
          response.StatusCode = 403;
          response.ContentType = "application/json";
          var body = Encoding.UTF8.GetBytes("{\"error\":{\"code\":403,\"description\":\"This license cannot be validated.\",\"contact\":null}}");
          response.OutputStream.Write(body, 0, body.Length);
        }
        response.Close();
      }
    }

    public void Dispose() { listener.Close(); }
  }
}
