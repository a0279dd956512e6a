/*
 * WCF service contract for the license service. It offers an echo call and operations that loan
 * out, loan in, check out, check in and update licenses for a given user. It also answers whether
 * check-out is enabled for that user.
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
