using System;

static class RhinoBuildConstants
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
  /// Built from the major version alone with ".0" appended, so for example major 6 gives
  /// Software\TelteRa\Rhinoceros\6.0.
  /// </summary>
  public static string RegistryRoot
  {
    get { return String.Format(@"Software\TelteRa\Rhinoceros\{0}.0", MAJOR_VERSION); }
  }
}
