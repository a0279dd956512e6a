/*
 * Checks the loopback listener used for account login: a prefix can be bound until ListenAsync
 * holds it, and the first request yields a context whose response the test writes.
 */
using System.IO;
using System.Net;
using System.Net.Http;
using System.Net.Sockets;
using System.Threading;
using System.Threading.Tasks;
using TelteRa.RhinoAccounts;
using Xunit;

public class AsyncHttpServerTests
{
  [Fact]
  public async Task ListensOnLoopbackAndABoundPrefixCannotBeTaken()
  {
    // Port 0 lets the system pick a free port; the probe is stopped so the server can take that
    // port.
    var probe = new TcpListener(IPAddress.Loopback, 0);
    probe.Start();
    var prefix = "http://127.0.0.1:" + ((IPEndPoint)probe.LocalEndpoint).Port + "/";
    probe.Stop();
    var server = new AsyncHttpServer();
    Assert.True(server.CanBindToPrefix(prefix));
    var listening = server.ListenAsync(new[] { prefix }, CancellationToken.None);
    Assert.False(server.CanBindToPrefix(prefix));
    using (var client = new HttpClient())
    {
      var request = client.GetStringAsync(prefix + "back?code=1");
      // The context is disposed before the request is awaited, and the request completes with the
      // 'ok' written to the response.
      using (var context = await listening)
      {
        Assert.Equal("?code=1", context.Context.Request.Url.Query);
        var writer = new StreamWriter(context.Context.Response.OutputStream);
        writer.Write("ok");
        writer.Flush();
      }
      Assert.Equal("ok", await request);
    }
  }
}
