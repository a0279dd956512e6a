/*
 * Holds fixed version and build values, a registry path and four license GUIDs as static members,
 * with no state or call order to keep.
 */
using System;

internal static class RhinoBuildConstants
{
  public const string VERSION_STRING = "6.0.17304.10081";
  public const string MAJOR_MINOR_VERSION_STRING = "6.0";
  public const string MAJOR_VERSION_STRING = "6";
  /// <summary>
  /// Builds the path on each read from literal parts, so it ends in "6.0" like
  /// MAJOR_MINOR_VERSION_STRING; doubled backslashes escape single separators.
  /// </summary>
  public static string RegistryRoot
  {
    get
    {
      return "Software\\TelteRa\\Rhinoceros\\" + "6" + ".0";
    }
  }
  public const int MAJOR_VERSION = 6;
  public const int MINOR_VERSION = 0;
  public const int YEAR = 2017;
  public const int MONTH = 10;
  public const int DAY_OF_MONTH = 31;
  public const int HOUR = 10;
  public const int MINUTE = 8;
  public const bool PRE_RELEASE = true;
  public const bool USE_COMMERCIAL_LICENSE = false;
  /// <summary>
  /// These are static readonly because C# does not allow Guid in a const declaration.
  /// </summary>
  public static readonly Guid LICENSE_GUID_WINDOWS_WIP = new Guid("06BB1079-5A56-47A1-AD6D-0B45183D894B");
  public static readonly Guid LICENSE_GUID_WINDOWS_COMMERCIAL = new Guid("55500D41-3A41-4474-99B3-684032A4F4DF");
  public static readonly Guid LICENSE_GUID_MAC_WIP = new Guid("647CE25D-B13A-4D7C-8C66-F08C9BFA41DB");
  public static readonly Guid LICENSE_GUID_MAC_COMMERCIAL = new Guid("9D36DB5C-F31E-4D41-B262-5A666973C966");
  public const string GoogleAnalyticsRhinoTrackingID = "UA-XXXXXX-X";
}
