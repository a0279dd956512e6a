// Stands in for the update client's settings and checks. The settings are kept in the registry
// (HKCU Software\TelteRa\TelteRaUpdate; the service's on/off switch is its Enabled value, which the toolbar plug-in's
// analytics reads as the usage-statistics opt-in); no update service runs here, so there is no update status to read
// and a check only says so.
using System;
using Microsoft.Win32;

namespace TelteRaUpdateClient
{
  public static class CheckForUpdates
  {
    const string KeyName = @"Software\TelteRa\TelteRaUpdate";

    static string Get(string name)
    {
      using (var key = Registry.CurrentUser.OpenSubKey(KeyName))
        return key?.GetValue(name) as string;
    }

    static void Set(string name, string value)
    {
      using (var key = Registry.CurrentUser.CreateSubKey(KeyName))
        key?.SetValue(name, value);
    }

    public static bool UseNewUpdateSystem
    {
      get { return Get("Enabled") != "False"; }
      set { Set("Enabled", value.ToString()); }
    }

    public static bool DailyBuildsEnabled
    {
      get { return Get("DailyBuildsEnabled") == "True"; }
      set { Set("DailyBuildsEnabled", value.ToString()); }
    }

    public static StabilityLevel MinimumStabilityLevel
    {
      get { return Enum.TryParse(Get("MinimumStabilityLevel"), out StabilityLevel level) ? level : StabilityLevel.ServiceRelease; }
      set { Set("MinimumStabilityLevel", value.ToString()); }
    }

    /// <summary>The update service's status of this product; null, as the service cannot be reached.</summary>
    public static ProductUpdateStatus GetUpdateStatus()
    {
      return null;
    }

    public static void ManualCheckForUpdates()
    {
      Console.WriteLine("[update] The TelteRa Update service is unavailable");
    }
  }
}
