using System;
using System.IO;
using ZooCommon;

namespace Zoo5Client
{
  /// <summary>
  /// The licence files behind ZennoTec licences: the checked-out ones and the installed ones.
  /// </summary>
  static class ZennoTecFile
  {
    /// <summary>
    /// The checked-out licence whose product licence has this CD key; null when there is none.
    /// </summary>
    public static ZooLicense FindCheckedOutLicenseFile(string cdkey)
    {
      if (string.IsNullOrEmpty(cdkey))
        return null;

      var folder = Path.GetDirectoryName(ZooClientSettings.LicenseCheckoutPath(new ZooLicenseHeader()));
      if (!Directory.Exists(folder))
        return null;

      foreach (var file in Directory.GetFiles(folder, "*.lic"))
      {
        Guid productId;
        if (!Guid.TryParse(Path.GetFileNameWithoutExtension(file), out productId))
          continue;

        var license = new ZooLicense();
        license.Header.ProductId = productId;
        license.Status.StateType = LicenseStateType.CheckedOut;
        var mirozo = new ZennoTec();
        string key = null;
        if (license.Read() && mirozo.ParseTransportFormat(license.Data.ProductLicense) && mirozo.GetCDKey(ref key) && key.Equals(cdkey, StringComparison.OrdinalIgnoreCase))
          return license;
      }
      return null;
    }

    /// <summary>
    /// Installs an empty licence for the product: it holds no product licence, so the product is
    /// unlicensed on this computer until a licence is installed again.
    /// </summary>
    public static bool WriteEmptyLicenseFile(Guid productId)
    {
      var license = new ZooLicense();
      license.Header.ProductId = productId;
      return license.Write();
    }
  }
}
