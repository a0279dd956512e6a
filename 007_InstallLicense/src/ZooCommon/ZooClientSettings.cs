using System;
using System.IO;
using Microsoft.Win32;

namespace ZooCommon
{
  /// <summary>
  /// The Zoo client's settings on this computer.
  /// </summary>
  public static class ZooClientSettings
  {
    /// <summary>
    /// The Zoo server licences are loaned from ("host" or "host:port"): HKLM Software\TelteRa\Zoo,
    /// value ZooServer; null when none is set.
    /// </summary>
    public static string ChannelHostName()
    {
      using (var key = Registry.LocalMachine.OpenSubKey(@"Software\TelteRa\Zoo"))
      {
        var name = key == null ? null : key.GetValue("ZooServer") as string;
        return string.IsNullOrWhiteSpace(name) ? null : name.Trim();
      }
    }

    /// <summary>This computer's name, as a licence records its owner.</summary>
    public static string LocalHostName()
    {
      return Environment.MachineName;
    }

    /// <summary>
    /// The user of this session, as a Zoo server records the loans.
    /// </summary>
    public static ZooLicenseUser LocalLicenseUser()
    {
      return new ZooLicenseUser { UserName = Environment.UserName, ComputerName = Environment.MachineName };
    }

    /// <summary>
    /// The file of a checked-out licence, beside the licence files.
    /// </summary>
    public static string LicenseCheckoutPath(ZooLicenseHeader header)
    {
      return Path.Combine(ZooLicense.LicenseFolder, "CheckedOut", header.ProductId.ToString("D") + ".lic");
    }

    /// <summary>
    /// How often loaned licences are renewed with the Zoo server, in milliseconds.
    /// </summary>
    public static int UpdateInterval()
    {
      return 5 * 60 * 1000;
    }
  }
}
