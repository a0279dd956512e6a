/*
 * WCF service contract for a license-server client. Its operations echo a message, loan licenses
 * out and in, check them out and in, update them, and report whether check-out is enabled for a
 * user.
 */
using System;
using System.ServiceModel;

namespace ZooCommon
{
  [ServiceContract]
  public interface IZooClientService
  {
    [OperationContract]
    string Echo(string message);

    [OperationContract]
    ZooLicense LoanOutLicense(ZooLicenseUser user, Guid productId, int productBuildType, string productTitle);

    [OperationContract]
    bool LoanInLicense(ZooLicenseUser user, ZooLicenseHeader header);

    [OperationContract]
    ZooLicenseStatus CheckOutLicense(ZooLicenseUser user, ZooLicenseHeader header);
    
    [OperationContract]
    ZooLicenseStatus CheckInLicense(ZooLicenseUser user, ZooLicenseHeader header);

    [OperationContract]
    bool UpdateLicense(ZooLicenseUser user, ZooLicenseHeader header);

    [OperationContract]
    bool IsCheckOutEnabled(ZooLicenseUser user);
  }
}
