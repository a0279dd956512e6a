/* Automatically generated source file. */
internal static class RhinoBuildConstants
{
  public const string VERSION_STRING = "6.0.15349.15421";
  public const string MAJOR_MINOR_VERSION_STRING = "6.0";
  public const string MAJOR_VERSION_STRING = "6";
  public const int MAJOR_VERSION = 6;
  public const int MINOR_VERSION = 0;
  public const int YEAR = 2015;
  public const int MONTH = 12;
  public const int DAY_OF_MONTH = 15;
  public const int HOUR = 15;
  public const int MINUTE = 42;
  public const bool PRE_RELEASE = true;
  public const bool USE_COMMERCIAL_LICENSE = false;

  /// <summary>
  /// Builds the key from MAJOR_VERSION only, so the minor part is always ".0"; for version 6 this
  /// gives "Software\TelteRa\Rhinoceros\6.0".
  /// </summary>
  public static string RegistryRoot
  {
    get
    {
      // will look something like "Software\TelteRa\Rhinoceros\6.0"
      return System.String.Format("Software\\TelteRa\\Rhinoceros\\{0}.0", MAJOR_VERSION);
    }
  }
}
