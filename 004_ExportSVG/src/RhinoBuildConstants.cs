/// <summary>
/// Holds build constants for the major version 6 line, with flags for pre-release and licensing, a
/// tracking identifier, a registry root and three licence GUIDs.
/// </summary>
internal static class RhinoBuildConstants
{
  public const string VERSION_STRING = "6.6.18177.16151";
  public const string MAJOR_MINOR_VERSION_STRING = "6.6";
  public const string MAJOR_VERSION_STRING = "6";
  public const int MAJOR_VERSION = 6;
  public const int MINOR_VERSION = 6;
  public const int YEAR = 2018;
  public const int MONTH = 6;
  public const int DAY_OF_MONTH = 26;
  public const int HOUR = 16;
  public const int MINUTE = 15;
  public const bool PRE_RELEASE = false;
  public const bool USE_COMMERCIAL_LICENSE = true;
  public const string GoogleAnalyticsRhinoTrackingID = "UA-000000-00";

  public static string RegistryRoot
  {
    // Formats the major version as "N.0" under a fixed registry path, so MAJOR_VERSION 6 gives a
    // key ending in "\6.0".
    get { return string.Format("Software\\TelteRa\\Rhinoceros\\{0}.0", MAJOR_VERSION); }
  }

  /// <summary>
  /// Each licence GUID is parsed from a fixed string once, when the class is first used.
  /// </summary>
  public static readonly System.Guid LICENSE_GUID_WINDOWS_WIP = new System.Guid("06BB1079-5A56-47A1-AD6D-0B45183D894B");
  public static readonly System.Guid LICENSE_GUID_COMMERCIAL = new System.Guid("55500D41-3A41-4474-99B3-684032A4F4DF");
  public static readonly System.Guid LICENSE_GUID_MAC_WIP = new System.Guid("647CE25D-B13A-4D7C-8C66-F08C9BFA41DB");
}
