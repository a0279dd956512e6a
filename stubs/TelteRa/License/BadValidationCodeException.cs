// Stand-in for the vendor licence library's BadValidationCodeException.
using System;
namespace TelteRa.License
{
  public class BadValidationCodeException : Exception
  {
    public BadValidationCodeException(string message) : base(message) { }
  }
}
