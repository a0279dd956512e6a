// Stands in for the update client's channel to the update service on a computer. No update service runs here, so
// opening the channel fails as it does when the service is not installed; nothing is uploaded.
using System;

namespace TelteRaUpdateClient
{
  public class ClientChannel : IDisposable
  {
    public void Create(string host)
    {
      throw new InvalidOperationException("The TelteRa Update service is not running on " + host);
    }

    public void UploadAnalyticsLog(string track)
    {
      throw new InvalidOperationException("The channel to the TelteRa Update service is not open");
    }

    public void Dispose()
    {
    }
  }
}
