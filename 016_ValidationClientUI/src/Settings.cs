/*
 * Stores, reads and deletes string values under one fixed subkey of the current user's registry
 * hive. SaveSetting has no try block, so registry errors reach its caller, while DeleteSetting and
 * GetSetting swallow every exception and end up doing nothing or returning null.
 */
using Microsoft.Win32;

namespace ValidationClient.UI
{
  public static class Settings
  {
    private const string SettingsRegistryKey = @"Software\TelteRa\Rhinoceros\5.0\LicenseValidation";

    public static void SaveSetting(string name, string value)
    {
      using (RegistryKey key = Registry.CurrentUser.CreateSubKey(SettingsRegistryKey))
      {
        if (key != null)
        {
          key.SetValue(name, value);
        }
      }
    }

    public static void DeleteSetting(string name)
    {
      try
      {
        using (RegistryKey key = Registry.CurrentUser.CreateSubKey(SettingsRegistryKey))
        {
          if (key != null)
          {
            try
            {
              key.DeleteValue(name);
            }
            catch
            {
            }
          }
        }
      }
      catch
      {
      }
    }

    public static string GetSetting(string name)
    {
      try
      {
        using (RegistryKey key = Registry.CurrentUser.OpenSubKey(SettingsRegistryKey))
        {
          if (key == null)
            return null;

          // "as string" yields null both when the value is missing and when it is stored with a
          // non-string type such as a DWORD.
          string setting = key.GetValue(name) as string;
          return setting;
        }
      }
      catch
      {
        return null;
      }
    }
  }
}
