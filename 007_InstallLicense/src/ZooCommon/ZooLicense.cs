using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Runtime.Serialization;

namespace ZooCommon
{
  /// <summary>
  /// An installed licence, kept as one file per product id ("Name=Value" lines) in LicenseFolder.
  /// </summary>
  [DataContract]
  public class ZooLicense
  {
    /// <summary>
    /// The folder of the licence files, shared by all users of the machine.
    /// </summary>
    public static string LicenseFolder = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData), "TelteRa", "Zoo", "Licenses");

    [DataMember] public ZooLicenseHeader Header { get; set; } = new ZooLicenseHeader();
    [DataMember] public ZooLicenseData Data { get; set; } = new ZooLicenseData();
    [DataMember] public LicenseNodeType NodeType { get; set; }
    [DataMember] public ZooLicenseStatus Status { get; set; } = new ZooLicenseStatus();

    public ZooLicense() { }

    /// <summary>
    /// A copy that shares nothing with the original.
    /// </summary>
    public ZooLicense(ZooLicense license)
    {
      var serializer = new DataContractSerializer(typeof(ZooLicense));
      using (var stream = new MemoryStream())
      {
        serializer.WriteObject(stream, license);
        stream.Position = 0;
        var copy = (ZooLicense)serializer.ReadObject(stream);
        Header = copy.Header;
        Data = copy.Data;
        NodeType = copy.NodeType;
        Status = copy.Status;
      }
    }

    /// <summary>
    /// A checked-out licence is kept in its own file (ZooClientSettings.LicenseCheckoutPath).
    /// </summary>
    public string FilePath { get { return Status.StateType == LicenseStateType.CheckedOut ? ZooClientSettings.LicenseCheckoutPath(Header) : Path.Combine(LicenseFolder, Header.ProductId.ToString("D") + ".lic"); } }

    /// <summary>
    /// A licence with a product and a product licence.
    /// </summary>
    public static bool IsValid(ZooLicense license) { return license != null && license.Header.ProductId != Guid.Empty && !string.IsNullOrEmpty(license.Data.ProductLicense); }

    public static bool IsNotValid(ZooLicense license) { return !IsValid(license); }

    public bool IsNetwork() { return NodeType == LicenseNodeType.Network; }

    /// <summary>The computer the licence is installed on.</summary>
    [DataMember] public string Owner { get; set; }

    /// <summary>The product's name as the licence screens show it.</summary>
    public string Product { get { return Header.ProductTitle; } }

    /// <summary>
    /// Takes the product's ids and title, and the licence its licence-key check accepted, into this licence.
    /// </summary>
    public void CopyPluginLicenseData(Rhino.PlugIns.LicenseData licenseData, Rhino.PlugIns.ZooClientParameters parameters)
    {
      Header.ProductId = parameters.LicenseGuid;
      Header.PluginId = parameters.ProductGuid;
      Header.ProductTitle = parameters.ProductTitle;
      Data.ProductLicense = licenseData.ProductLicense;
      Data.SerialNumber = licenseData.SerialNumber;
      Data.LicenseTitle = licenseData.LicenseTitle;
      Data.LicenseCount = licenseData.LicenseCount;
      Data.DateToExpire = licenseData.LicenseExpires ? licenseData.DateToExpire : null;
      Data.ProductIcon = licenseData.ProductIcon;
    }

    /// <summary>
    /// True when the licence must be validated online, has no validation code, and the time by which it had
    /// to be validated has come.
    /// </summary>
    public bool IsLicenseValidationGracePeriodExpired(DateTime now)
    {
      return Data.RequiresOnlineValidation && string.IsNullOrEmpty(Data.ValidationCode) && now >= Data.OnlineValidationRequiredBefore;
    }

    /// <summary>
    /// Reads the licence file of Header.ProductId; false when there is none or it cannot be read.
    /// </summary>
    public bool Read()
    {
      Dictionary<string, string> v;
      try
      {
        v = File.ReadAllLines(FilePath).Select(l => l.Split(new[] { '=' }, 2)).Where(p => p.Length == 2).ToDictionary(p => p[0], p => p[1]);
        if (Guid.Parse(v["ProductId"]) != Header.ProductId)
          return false;
      }
      catch (Exception)
      {
        return false;
      }
      Func<string, string> get = name => { string s; return v.TryGetValue(name, out s) && s.Length > 0 ? s : null; };
      Header.BuildType = (LicenseBuildType)Enum.Parse(typeof(LicenseBuildType), get("BuildType") ?? "Unspecified");
      Header.ProductTitle = get("ProductTitle");
      NodeType = (LicenseNodeType)Enum.Parse(typeof(LicenseNodeType), get("NodeType") ?? "Standalone");
      Data.ProductLicense = get("ProductLicense");
      Data.SerialNumber = get("SerialNumber");
      Data.RegisteredOwner = get("RegisteredOwner");
      Data.RegisteredOrganization = get("RegisteredOrganization");
      Data.LicenseCount = int.Parse(get("LicenseCount") ?? "0", CultureInfo.InvariantCulture);
      Data.DateToExpire = get("DateToExpire") == null ? (DateTime?)null : DateTime.Parse(get("DateToExpire"), CultureInfo.InvariantCulture, DateTimeStyles.AdjustToUniversal);
      Data.ZooServer = get("ZooServer");
      Data.LicenseTitle = get("LicenseTitle");
      Status.StateType = (LicenseStateType)Enum.Parse(typeof(LicenseStateType), get("StateType") ?? "Available");
      Status.DateUpdated = get("DateUpdated") == null ? default(DateTime) : DateTime.Parse(get("DateUpdated"), CultureInfo.InvariantCulture, DateTimeStyles.AdjustToUniversal);
      Status.DateToExpireCheckOut = get("DateToExpireCheckOut") == null ? (DateTime?)null : DateTime.Parse(get("DateToExpireCheckOut"), CultureInfo.InvariantCulture, DateTimeStyles.AdjustToUniversal);
      return true;
    }

    /// <summary>
    /// Writes the licence file of Header.ProductId; false when it cannot be written.
    /// </summary>
    public bool Write()
    {
      var lines = new[]
      {
        "ProductId=" + Header.ProductId,
        "BuildType=" + Header.BuildType,
        "ProductTitle=" + Header.ProductTitle,
        "NodeType=" + NodeType,
        "ProductLicense=" + Data.ProductLicense,
        "SerialNumber=" + Data.SerialNumber,
        "RegisteredOwner=" + Data.RegisteredOwner,
        "RegisteredOrganization=" + Data.RegisteredOrganization,
        "LicenseCount=" + Data.LicenseCount.ToString(CultureInfo.InvariantCulture),
        "DateToExpire=" + (Data.DateToExpire == null ? "" : Data.DateToExpire.Value.ToString("o", CultureInfo.InvariantCulture)),
        "ZooServer=" + Data.ZooServer,
        "LicenseTitle=" + Data.LicenseTitle,
        "StateType=" + Status.StateType,
        "DateUpdated=" + (Status.DateUpdated == default(DateTime) ? "" : Status.DateUpdated.ToString("o", CultureInfo.InvariantCulture)),
        "DateToExpireCheckOut=" + (Status.DateToExpireCheckOut == null ? "" : Status.DateToExpireCheckOut.Value.ToString("o", CultureInfo.InvariantCulture))
      };
      try
      {
        Directory.CreateDirectory(Path.GetDirectoryName(FilePath));
        File.WriteAllLines(FilePath, lines);
        return true;
      }
      catch (Exception)
      {
        return false;
      }
    }

    /// <summary>
    /// Removes the licence file of Header.ProductId; false when there was none.
    /// </summary>
    public bool Delete()
    {
      if (!File.Exists(FilePath))
        return false;
      File.Delete(FilePath);
      return true;
    }

    /// <summary>
    /// Removes a licence file; false when there was none.
    /// </summary>
    public static bool Delete(string path)
    {
      if (!File.Exists(path))
        return false;
      File.Delete(path);
      return true;
    }
  }
}
