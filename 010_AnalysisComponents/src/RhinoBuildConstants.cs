#pragma warning disable 1591

using System;


#pragma warning restore 1591

/// <summary>
/// Build identification constants; MAJOR_VERSION also feeds the registry path below.
/// </summary>
internal static class RhinoBuildConstants
{
  public const String VERSION_STRING = "7.0.18289.06475";
  public const String MAJOR_MINOR_VERSION_STRING = "7.0";
  public const String MAJOR_VERSION_STRING  = "7";
  public const int MAJOR_VERSION  = 7;
  public const int MINOR_VERSION  = 0;
  public const int YEAR           = 2018;
  public const int MONTH          = 10;
  public const int DAY_OF_MONTH   = 16;
  public const int HOUR           = 6;
  public const int MINUTE         = 47;
  public const bool PRE_RELEASE   = true;

  //Retrieves the 32-bit root where general settings are stored
  public static String RegistryRoot
  {
    // The path is relative to a registry hive chosen by the caller; with MAJOR_VERSION 7 it ends
    // in "7.0".
    get { return String.Format("Software\\TelteRa\\Rhinoceros\\{0}.0", MAJOR_VERSION); }
  }

    /// <summary>
    /// This GUID identifies different Rhino commercial
    /// editions. It is also used by the licensing system, so the
    /// value cannot be changed without updating the license
    /// servers too.
    /// </summary>
    public static readonly Guid LICENSE_GUID_V6_COMMERCIAL      = new Guid("55500D41-3A41-4474-99B3-684032A4F4DF");
    public static readonly Guid LICENSE_GUID_V7_COMMERCIAL      = new Guid("59FF75C9-9C71-4EF8-A290-6B590F3FC63A");
    public static readonly Guid LICENSE_GUID_V6_WIP             = new Guid("06BB1079-5A56-47A1-AD6D-0B45183D894B");
    /// <summary>
    /// Current and previous edition GUIDs are aliases, so a new major version only needs these two
    /// fields repointed.
    /// </summary>
    public static readonly Guid LICENSE_GUID_THIS_VERSION       = LICENSE_GUID_V7_COMMERCIAL;
    public static readonly Guid LICENSE_GUID_PREV_VERSION       = LICENSE_GUID_V6_COMMERCIAL;

  // google analytics and urchin tracking
    public const String GoogleAnalyticsRhinoTrackingID = "UA-000000-0";
}
