using System;
using System.ServiceModel;
using ZooCommon;

namespace Zoo5Client
{
  /// <summary>
  /// The WCF client of a Zoo server's IZooClientService, at http://host[:port]/ZooClientService.
  /// </summary>
  class ClientChannel : IDisposable
  {
    ChannelFactory<IZooClientService> _factory;
    IZooClientService _service;

    public void Create(string hostName)
    {
      _factory = new ChannelFactory<IZooClientService>(new BasicHttpBinding(), new EndpointAddress("http://" + hostName + "/ZooClientService"));
      _service = _factory.CreateChannel();
    }

    public ZooLicense LoanOutLicense(ZooLicenseUser user, Guid productId, int productBuildType, string productTitle)
    {
      return _service.LoanOutLicense(user, productId, productBuildType, productTitle);
    }

    public bool LoanInLicense(ZooLicenseUser user, ZooLicenseHeader header)
    {
      return _service.LoanInLicense(user, header);
    }

    public ZooLicenseStatus CheckOutLicense(ZooLicenseUser user, ZooLicenseHeader header)
    {
      return _service.CheckOutLicense(user, header);
    }

    public ZooLicenseStatus CheckInLicense(ZooLicenseUser user, ZooLicenseHeader header)
    {
      return _service.CheckInLicense(user, header);
    }

    public bool UpdateLicense(ZooLicenseUser user, ZooLicenseHeader header)
    {
      return _service.UpdateLicense(user, header);
    }

    public void Dispose()
    {
      var channel = _service as ICommunicationObject;
      if (null != channel)
      {
        if (CommunicationState.Faulted == channel.State)
          channel.Abort();
        else
          channel.Close();
      }
      if (null != _factory)
        _factory.Abort();
      _service = null;
      _factory = null;
    }
  }
}
