// Stand-in for a Zoo5 licence server on this machine (loopback, a free port): its IZooClientService
// refuses every loan-out, loan-in, check-out, check-in and renewal, and makes no licence.
using System;
using System.Collections.Generic;
using System.Net;
using System.Net.Sockets;
using System.ServiceModel;
using ZooCommon;

namespace Zoo
{
  [ServiceBehavior(InstanceContextMode = InstanceContextMode.Single, ConcurrencyMode = ConcurrencyMode.Multiple)]
  public sealed class ZooClientService : IZooClientService, IDisposable
  {
    readonly ServiceHost _host;

    /// <summary>"127.0.0.1:port", the Zoo server name to give the client.</summary>
    public string HostName { get; private set; }

    /// <summary>The calls refused so far, by name.</summary>
    public readonly List<string> Refused = new List<string>();

    public ZooClientService()
    {
      var probe = new TcpListener(IPAddress.Loopback, 0);
      probe.Start();
      HostName = "127.0.0.1:" + ((IPEndPoint)probe.LocalEndpoint).Port;
      probe.Stop();
      _host = new ServiceHost(this);
      _host.AddServiceEndpoint(typeof(IZooClientService), new BasicHttpBinding(), "http://" + HostName + "/ZooClientService");
      _host.Open();
    }

    public string Echo(string message) { return message; }

    public ZooLicense LoanOutLicense(ZooLicenseUser user, Guid productId, int productBuildType, string productTitle) { Refuse("LoanOutLicense"); return null; }

    public bool LoanInLicense(ZooLicenseUser user, ZooLicenseHeader header) { return Refuse("LoanInLicense"); }

    public ZooLicenseStatus CheckOutLicense(ZooLicenseUser user, ZooLicenseHeader header) { Refuse("CheckOutLicense"); return null; }

    public ZooLicenseStatus CheckInLicense(ZooLicenseUser user, ZooLicenseHeader header) { Refuse("CheckInLicense"); return null; }

    public bool UpdateLicense(ZooLicenseUser user, ZooLicenseHeader header) { return Refuse("UpdateLicense"); }

    public bool IsCheckOutEnabled(ZooLicenseUser user) { return Refuse("IsCheckOutEnabled"); }

    bool Refuse(string call)
    {
      lock (Refused)
        Refused.Add(call);
      return false;
    }

    public void Dispose() { _host.Close(); }
  }
}
