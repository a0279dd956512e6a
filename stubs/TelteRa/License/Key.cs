// Stand-in for the vendor licence library's licence key. The vendor's key algorithm is not here, so
// nothing can be decoded from a key and no key is valid.
using System;
namespace TelteRa.License
{
  public class Key
  {
    internal Key() { ExpirationMethod = ExpirationMethod.NeverExpires; }

    public Key(string key) : this()
    {
      if (string.IsNullOrWhiteSpace(key))
        throw new BadKeyException("No license key given");
      KeyString = key.Trim();
    }

    public string KeyString { get; private set; }
    public bool IsValid() { return false; }
    public bool CanUpgradeFromKey(Key previous) { return false; }
    public bool Upgrade { get { return false; } }
    public string SerialNumber { get { return null; } }
    public Product? Product { get { return null; } }
    public double Version { get { return 0.0; } }
    public string EditionString { get { return null; } }
    public DateTime ExpirationDate { get { return DateTime.MaxValue; } }
    public ExpirationMethod ExpirationMethod { get; private set; }
  }
}
