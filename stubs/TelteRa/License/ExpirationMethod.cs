// Stand-in for the vendor licence library's expiration methods.
namespace TelteRa.License
{
  public enum ExpirationMethod
  {
    NeverExpires
  }
}
