/*
 * Wraps the License library so wizard pages can work with keys, licenses and validation codes
 * without using it directly. Transport-format strings are parsed into fresh License objects, keys
 * are parsed into Key objects, and validation statuses are turned into localized messages.
 * InstallValidationCode checks a key, then a code, and hands back the updated transport string. No
 * state is shared between calls apart from a helper-assembly Type that is loaded lazily on first
 * use of the util property.
 */
using System;
using System.IO;
using System.Reflection;

namespace InstallLicense
{
  /// <summary>
  /// LicenseUtil is just a proxy for minimal amount of code in TelteRaProductsUtil
  /// </summary>
  static class LicenseUtil
  {
    /// <summary>
    /// Cached helper type. It stays null until the util getter first succeeds.
    /// </summary>
    static Type m_products_util;
    static Type util
    {
      get
      {
        // The assembly is loaded on the first read only. If LoadFrom throws, or GetType finds no
        // such type and returns null, the field stays null and the next read tries the load again.
        if (m_products_util == null)
        {
          Assembly assembly = null;
          // The helper DLL is expected next to the executing assembly, so the directory comes from
          // that assembly's own location.
          var current_directory = Assembly.GetExecutingAssembly().Location;
          current_directory = System.IO.Path.GetDirectoryName(current_directory);
          var mcneelproductsutil = "";
          // IntPtr.Size is 8 in a 64-bit process and 4 in a 32-bit one, so the DLL chosen matches
          // the bitness of the running process.
          if (IntPtr.Size == 8)
            mcneelproductsutil = Path.Combine(current_directory, "TelteRaProductsUtil64.dll");
          else
            mcneelproductsutil = Path.Combine(current_directory, "TelteRaProductsUtil32.dll");
          assembly = Assembly.LoadFrom(mcneelproductsutil);
          m_products_util = assembly.GetType("TelteRaProductsUtil.Util");
        }
        return m_products_util;
      }
    }

    /// <summary>
    /// Falls back in two stages when the status has no description. For example, an unmapped status
    /// X with an empty defaultMessage gives the localized "Unknown Error (X)", while defaultMessage
    /// "Failed" gives "Failed (X)". The status is formatted through its enum ToString.
    /// </summary>
    public static string ValidationReturnCodeDescription(TelteRa.License.ValidationStatus returnCode, string defaultMessage)
    {
      var rc = ValidationReturnCodeDescription(returnCode);
      if (string.IsNullOrEmpty(rc))
      {
        if (string.IsNullOrEmpty(defaultMessage))
          return string.Format(Rhino.UI.Localization.LocalizeString("Unknown Error ({0})", 40), returnCode);
        else
          return string.Format(defaultMessage + " ({0})", returnCode);
      }
      return rc;
    }

    /// <summary>
    /// Maps a status to a localized message. Any status without a case, such as
    /// ValidationStatus.UnknownError, falls through to null.
    /// </summary>
    public static string ValidationReturnCodeDescription(TelteRa.License.ValidationStatus returnCode)
    {
      switch (returnCode)
      {
        case TelteRa.License.ValidationStatus.HttpConectionFailure          : return Rhino.UI.Localization.LocalizeString("Failure to connect to validation server (HttpConectionFailure)", 2);
        // Both of these key statuses share one message, so callers cannot tell them apart by the
        // text.
        case TelteRa.License.ValidationStatus.InvalidCdKey                  :
        case TelteRa.License.ValidationStatus.CdKeyIsInvalid                : return Rhino.UI.Localization.LocalizeString("Your CD-Key is not valid", 3);
        case TelteRa.License.ValidationStatus.InvalidChecksum               : return Rhino.UI.Localization.LocalizeString("Invalid Checksum", 4);
        case TelteRa.License.ValidationStatus.InvalidExpirationDate         : return Rhino.UI.Localization.LocalizeString("Invalid Expiration Date", 5);
        case TelteRa.License.ValidationStatus.InvalidHash                   : return Rhino.UI.Localization.LocalizeString("Invalid Hash", 6);
        case TelteRa.License.ValidationStatus.InvalidLicense                : return Rhino.UI.Localization.LocalizeString("Invalid License", 7);
        case TelteRa.License.ValidationStatus.InvalidLocaleId               : return Rhino.UI.Localization.LocalizeString("Invalid Locale ID", 8);
        case TelteRa.License.ValidationStatus.InvalidResponse               : return Rhino.UI.Localization.LocalizeString("Invalid Response", 9);
        // Three different statuses all report the same date, time or time zone message.
        case TelteRa.License.ValidationStatus.InvalidRhinoServiceRequest    :
        case TelteRa.License.ValidationStatus.InvalidDate                   :
        case TelteRa.License.ValidationStatus.InvalidTime                   : return Rhino.UI.Localization.LocalizeString("Your date, time, or time zone is not set properly", 10);
        case TelteRa.License.ValidationStatus.ValidationCodeIsInvalid       : return Rhino.UI.Localization.LocalizeString("Invalid validation code", 11);
        case TelteRa.License.ValidationStatus.ValidationCodeIsValid         : return Rhino.UI.Localization.LocalizeString("Success", 15);
        case TelteRa.License.ValidationStatus.ValidationFileCouldNotBeSaved : return Rhino.UI.Localization.LocalizeString("Unable to write file", 17);
        case TelteRa.License.ValidationStatus.ValidationSuccessfulButLicenseExpired: return Rhino.UI.Localization.LocalizeString("Your license is expired", 13);
        case TelteRa.License.ValidationStatus.ValidationVersionIsInvalid    : return Rhino.UI.Localization.LocalizeString("Unexpected validation code version", 12);
        case TelteRa.License.ValidationStatus.YouHaveExceededTheActivationLimitForThisCdKey: return Rhino.UI.Localization.LocalizeString("Your license has been validated too many times and cannot be validated again.", 1);
        case TelteRa.License.ValidationStatus.ValidationCodeWithLocalType: return Rhino.UI.Localization.LocalizeString("Unable to set the validation code", 14);
        case TelteRa.License.ValidationStatus.ValidationCancelledByUser: return Rhino.UI.Localization.LocalizeString("License validation has encountered an error (914).", 21);
      }

      // Null, not an empty string, marks "no description"; the two-argument overload tests for it.
      return null;
    }    

    /// <summary>
    /// Builds a throwaway License from the transport string and asks it how many days remain in the
    /// validation grace period.
    /// </summary>
    public static int GetDaysUntilActivationExpiration(string sTransportFormat)
    {
      var mlic = new TelteRa.License.License() { LicenseString = sTransportFormat };
      return mlic.GetDaysUntilValidationGracePeriodExpires();
    }

    /// <summary>
    /// Gets a value indicating whether or not the license has been validated.
    /// </summary>
    /// <returns>true if the license is valid, otherwise false.</returns>
    /// <remarks>
    /// This does NOT check the cd-key, so, you need to still eval cd-key first.
    /// </remarks>
    public static bool LicenseIsValidated(string sTransportFormat)
    {
      // A new License is parsed on every call, so nothing is cached between checks.
      var mlic = new TelteRa.License.License() { LicenseString = sTransportFormat };
      return mlic.HasBeenValidated;
    }

    public static bool GetKeyUpgrade(string sKey)
    {
      // The Key constructor can throw, for example BadKeyException as caught elsewhere; nothing is
      // caught here, so the exception reaches the caller.
      var mkey = new TelteRa.License.Key(sKey);
      return mkey.Upgrade;
    }

    public static string GetKeyFromTransportFormat(string sTransportFormat)
    {
      var mlic = new TelteRa.License.License() { LicenseString = sTransportFormat };
      // Parses the transport string and returns the key string of the embedded Key.
      return mlic.Key.KeyString;
    }

    /// <summary>
    /// Gets the transport format of the key from its serial number.
    /// </summary>
    /// <param name="sKey">The CD Key.</param>
    /// <returns>The transport format of the key.</returns>
    public static string GetKeyTransportFormat(string sKey)
    {
      return null;
    }

    /// <summary>
    /// Gets the serial number from the CD Key.
    /// </summary>
    /// <param name="sKey">The CD Key.</param>
    public static string GetKeySerialNumber(string sKey)
    {
      // Unlike GetKeyProductName and GetKeyVersion, this does not catch exceptions, so an
      // unparseable key throws to the caller.
      var mkey = new TelteRa.License.Key(sKey);
      return mkey.SerialNumber;
    }

    /// <summary>
    /// Gets the product name from the key.
    /// </summary>
    /// <returns>The product name for the given key, or null if the key is invalid.</returns>
    public static string GetKeyProductName(string sKey)
    {
      // Any exception from parsing the key, and any product without a case, both give null. Two
      // product values map to the same display name.
      try
      {
        TelteRa.License.Key key = new TelteRa.License.Key(sKey);
        switch (key.Product)
        {
          case TelteRa.License.Product.AccuRender    : return "AccuRender";
          case TelteRa.License.Product.AccuRenderNXT : return "AccuRender nXt";
          case TelteRa.License.Product.Bongo         : return "Bongo";
          case TelteRa.License.Product.Brazil        : return "Brazil";
          case TelteRa.License.Product.Flamingo      : return "Flamingo";
          case TelteRa.License.Product.MacRhino      : return "Rhino for Mac";
          case TelteRa.License.Product.NXTRender     : return "nXt Render Farm";
          case TelteRa.License.Product.Penguin       : return "Penguin";
          case TelteRa.License.Product.Rhino         : return "Rhinoceros";
          case TelteRa.License.Product.RhinoDirectModelingHybrid: return "Rhinoceros";
          default                                   : return null;
        }
      }
      catch { }

      return null;
    }

    /// <summary>
    /// Gets the product version from the key.
    /// </summary>
    /// <returns>The version for the given key, or 0.0 if the key is invalid.</returns>
    public static double GetKeyVersion(string sKey)
    {
      // Any exception while parsing the key is swallowed and reported as 0.0.
      try
      {
        TelteRa.License.Key key = new TelteRa.License.Key(sKey);
        return key.Version;
      }
      catch
      {
        return 0.0;
      }
    }

    /// <summary>
    /// Installs a validation code into the validation file.
    /// </summary>
    public static TelteRa.License.ValidationStatus InstallValidationCode(string sTransportFormat, string validationCode, ref string validatedTransportFormat)
    {
      // Order matters: the license string is set first, then the validation code is attached, then
      // the key is checked, then the code is checked against that key. validatedTransportFormat is
      // written only on success, so on failure the caller's variable keeps its earlier value.
      TelteRa.License.License mlic = new TelteRa.License.License();
      mlic.LicenseString = sTransportFormat;

      // The code is stamped with local time from DateTime.Now.
      mlic.ValidationCode = new TelteRa.License.ValidationCode(validationCode, System.DateTime.Now);

      // The key is checked before the code, so a license with a bad key reports InvalidLicense
      // even when the code is also wrong.
      if (!mlic.Key.IsValid())
        return TelteRa.License.ValidationStatus.InvalidLicense;

      // Every status other than ValidationCodeIsValid is collapsed into ValidationCodeIsInvalid,
      // and the specific reason is dropped.
      if (TelteRa.License.ValidationStatus.ValidationCodeIsValid != mlic.ValidationCode.IsValid(mlic.Key))
        return TelteRa.License.ValidationStatus.ValidationCodeIsInvalid;

      // Success!!!
      validatedTransportFormat = mlic.LicenseString;
      return TelteRa.License.ValidationStatus.ValidationCodeIsValid;
    }
  }
}
