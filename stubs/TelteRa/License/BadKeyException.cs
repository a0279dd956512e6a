// Stand-in for the vendor licence library's BadKeyException.
using System;
namespace TelteRa.License
{
  public class BadKeyException : Exception
  {
    public BadKeyException(string message) : base(message) { }
  }
}
