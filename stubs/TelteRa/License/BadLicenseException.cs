// Stand-in for the vendor licence library's BadLicenseException.
using System;
namespace TelteRa.License
{
  public class BadLicenseException : Exception
  {
    public BadLicenseException(string message) : base(message) { }
  }
}
