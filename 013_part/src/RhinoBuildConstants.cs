/// <summary>
/// Holds compile-time build identity: version strings and numbers, build timestamp parts, a
/// pre-release flag, a registry path derived from the major version, and license GUIDs, with two
/// aliases picking the current and previous version's license.
/// </summary>
internal static class RhinoBuildConstants
{
    public const string VERSION_STRING = "7.0.18289.06475";
    public const string MAJOR_MINOR_VERSION_STRING = "7.0";
    public const string MAJOR_VERSION_STRING = "7";
    public const int MAJOR_VERSION = 7;
    public const int MINOR_VERSION = 0;
    public const int YEAR = 2018;
    public const int MONTH = 10;
    public const int DAY_OF_MONTH = 16;
    public const int HOUR = 6;
    public const int MINUTE = 47;
    public const bool PRE_RELEASE = true;
    /// <summary>
    /// Rebuilt on each access from MAJOR_VERSION with a fixed ".0"; with 7 the path ends in \7.0,
    /// whatever MINOR_VERSION holds.
    /// </summary>
    public static string RegistryRoot { get { return string.Format("Software\\TelteRa\\Rhinoceros\\{0}.0", RhinoBuildConstants.MAJOR_VERSION); } }

    public const string GoogleAnalyticsRhinoTrackingID = "YOUR_GOOGLE_ANALYTICS_TRACKING_ID";

    public static readonly System.Guid LICENSE_GUID_V6_COMMERCIAL = new System.Guid("55500D41-3A41-4474-99B3-684032A4F4DF");
    public static readonly System.Guid LICENSE_GUID_V7_COMMERCIAL = new System.Guid("59FF75C9-9C71-4EF8-A290-6B590F3FC63A");
    public static readonly System.Guid LICENSE_GUID_V6_WIP = new System.Guid("06BB1079-5A56-47A1-AD6D-0B45183D894B");

    /// <summary>
    /// Static initializers run in textual order, so these aliases must stay below the fields they
    /// copy or they would read Guid.Empty.
    /// </summary>
    public static readonly System.Guid LICENSE_GUID_THIS_VERSION = LICENSE_GUID_V7_COMMERCIAL;
    public static readonly System.Guid LICENSE_GUID_PREV_VERSION = LICENSE_GUID_V6_COMMERCIAL; 
}
