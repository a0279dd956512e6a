using System;
using System.Globalization;
using System.Net.Http.Headers;
using System.Security.Cryptography;
using System.Text;

namespace TelteRa
{
  public static class Utilities
  {
    /// <summary>The same data always gives the same guid (its MD5 hash).</summary>
    public static Guid GenerateGuidFromData(byte[] data)
    {
      using (var md5 = MD5.Create())
        return new Guid(md5.ComputeHash(data));
    }

    /// <summary>length random characters from A-Z, a-z, 0-9, '-' and '_'.</summary>
    public static string GenerateRandomURLSafeString(int length)
    {
      const string chars = "ABCDEFGHIJKLMNOPQRSTUVWXYZabcdefghijklmnopqrstuvwxyz0123456789-_";
      var bytes = new byte[length];
      using (var random = RandomNumberGenerator.Create())
        random.GetBytes(bytes);
      var result = new StringBuilder(length);
      foreach (var b in bytes)
        result.Append(chars[b % chars.Length]);
      return result.ToString();
    }

    /// <summary>
    /// Would open the address with the system's browser. Pages are only logged here (the licensing rule:
    /// no browser is started), with the same "[open]" line the Eto stand-in platform writes.
    /// </summary>
    public static void OpenResourceWithSystem(string url)
    {
      Console.WriteLine("[open] " + url);
    }

    /// <summary>The user's interface language, e.g. "en-US" (English where the culture names none).</summary>
    public static StringWithQualityHeaderValue AcceptLanguageHeader()
    {
      var name = CultureInfo.CurrentUICulture.Name;
      return new StringWithQualityHeaderValue(string.IsNullOrEmpty(name) ? "en" : name);
    }

    public static AuthenticationHeaderValue BasicAuthenticationHeader(string user, string password)
    {
      return new AuthenticationHeaderValue("Basic", Convert.ToBase64String(Encoding.UTF8.GetBytes(user + ":" + password)));
    }

    /// <summary>Brings the application back in front of the browser; no window system to ask here.</summary>
    public static void BringCurrentProcessToForeground()
    {
    }

    public static Device GetCurrentDevice()
    {
      return new Device
      {
        Name = Environment.MachineName,
        Platform = Environment.OSVersion.Platform,
        LanguageId = CultureInfo.CurrentUICulture.LCID.ToString(CultureInfo.InvariantCulture)
      };
    }

    /// <summary>This computer as the lease server is told about it.</summary>
    public class Device
    {
      public string Name { get; set; }
      public PlatformID Platform { get; set; }
      public string LanguageId { get; set; }
    }
  }
}
