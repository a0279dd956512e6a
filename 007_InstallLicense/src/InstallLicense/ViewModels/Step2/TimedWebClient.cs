/*
 * WebClient whose requests use a configurable timeout in milliseconds, 30000 (30 seconds) by
 * default.
 */
using System;
using System.Net;

namespace InstallLicense.ViewModels.Step2
{
  public class TimedWebClient : WebClient
  {
    public int Timeout { get; set; }

    public TimedWebClient()
    {
      Timeout = 30000;
    }

    public TimedWebClient(int timeoutMilliseconds)
    {
      Timeout = timeoutMilliseconds;
    }

    protected override WebRequest GetWebRequest(Uri address)
    {
      var webRequest = base.GetWebRequest(address);
      // Applied to every request the client creates.
      webRequest.Timeout = Timeout;
      return webRequest;
    }
  }
}
