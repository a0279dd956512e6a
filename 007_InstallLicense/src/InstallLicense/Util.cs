/*
 * Supplies diagnostics, registry access and argument parsing for the license tools. DebugLine and
 * Log write only when the per-user Debug setting, read through Settings.GetSetting, starts with 1,
 * y or t in any case. GetRegistryString and SetRegistryString use the registration key in both
 * registry hives, while Settings keeps its values under a separate current-user key.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using Rhino;
using Rhino.Runtime;

namespace InstallLicense
{
  internal static class Util
  {
    public static void DebugLine(string s, params object[] args)
    {
      var debugSetting = Settings.GetSetting("Debug");
      if (string.IsNullOrEmpty(debugSetting))
        return;
      debugSetting = debugSetting.ToLowerInvariant();
      // Only the first character counts, e.g. Yes, TRUE and 1 enable output while 0 or no disable
      // it.
      if (debugSetting[0] != '1' && debugSetting[0] != 'y' && debugSetting[0] != 't')
        return;
      string prefix = ">>> ";
      string emptyPrefex = "               "; // for line breaks in output
      // Continuation lines are indented with spaces so they stand apart from the >>> prefixed
      // first line.
      s = s.Replace("\r\n", "\r\n"+emptyPrefex);
      if (args != null)
      {
        RhinoApp.WriteLine(string.Format(prefix + s, args));
        Trace.WriteLine(string.Format(prefix + s, args));
      }
      else
      {
        RhinoApp.WriteLine(string.Format(prefix + s, args));
        Trace.WriteLine(prefix + s);
      }

    }

    public static void Log(string format, params object[] args)
    {
      var debugSetting = Settings.GetSetting("Debug");
      if (string.IsNullOrEmpty(debugSetting))
        return;
      debugSetting = debugSetting.ToLowerInvariant();
      if (debugSetting[0] != '1' && debugSetting[0] != 'y' && debugSetting[0] != 't')
        return;
      string line = format;
      if (args != null)
        line = string.Format(format, args);
      // Unlike DebugLine, this writes only to Trace, not to the Rhino command line.
      Trace.WriteLine(line);
    }

    private const string Scheme = "Software\\TelteRa\\Registration";

    public static string GetRegistryString(string valueName)
    {
      // Returns null on macOS, where there is no registry.
      if (HostUtils.RunningOnOSX)
        return null;

      try
      {
        var keyname = Scheme;
        //first check for HKEY_CURRENT_USER entry
        Microsoft.Win32.RegistryKey key = Microsoft.Win32.Registry.CurrentUser.OpenSubKey(keyname);
        // The current-user value wins; a missing or empty one falls through to the local-machine
        // hive, and any exception yields null.
        if (key != null)
        {
          var value = key.GetValue(valueName) as string;
          if (!string.IsNullOrEmpty(value))
            return value;
        }

        //then fallback to HKEY_LOCAL_MACHINE entry
        key = Microsoft.Win32.Registry.LocalMachine.OpenSubKey(keyname);
        if (key != null)
        {
          var s = key.GetValue(valueName) as string;
          if (!string.IsNullOrEmpty(s))
            return s;
        }
      }
      catch
      {
      }
      return null;
    }

    public static void SetRegistryString(string value, string data)
    {
      if (HostUtils.RunningOnOSX)
        return;

      if (string.IsNullOrEmpty(data))
        return;
      // Both hives receive the value; one try covers both, so an exception from the local-machine
      // write also skips the current-user write, and nothing is reported.
      try
      {
        var keyname = Scheme;
        Microsoft.Win32.RegistryKey key = Microsoft.Win32.Registry.LocalMachine.CreateSubKey(keyname);
        if (key != null)
        {
          key.SetValue(value, data);
          key.Close();
        }
        key = Microsoft.Win32.Registry.CurrentUser.CreateSubKey(keyname);
        if (key != null)
        {
          key.SetValue(value, data);
          key.Close();
        }
      }
      catch
      {
      }
    }

    public static Dictionary<string, string> GetOptions(List<string> args)
    {
      var options = new Dictionary<string, string>();
      for (var i = 0; i < args.Count; i++)
      {
        // Arguments with = become key-value pairs split at the first = only, e.g. /ID=abc gives id
        // -> abc, and a later duplicate overwrites.
        if (args[i].IndexOf("=", StringComparison.Ordinal) > -1)
        {
          var pieces = args[i].Split(new[] { '=' }, 2);
          if (pieces.Length == 2)
          {
            options[pieces[0].ToLowerInvariant().Trim(new[] { '/' })] = pieces[1];
          }
        }
        else
        {
          // Other arguments map to themselves in lowercase with slashes kept, e.g. /Save gives
          // /save -> /save; a repeat makes Add throw ArgumentException.
          options.Add(args[i].ToLowerInvariant(), args[i].ToLowerInvariant());
        }
      }
      return options;
    }
  }

  public static class Settings
  {
    const string SettingsRegistryKey = "Software\\TelteRa\\Rhinoceros\\5.0\\LicenseValidation";

    public static void SaveSetting(string name, string value)
    {
      // Creates the key if needed; unlike DeleteSetting and GetSetting, registry exceptions are
      // not caught here.
      using (Microsoft.Win32.RegistryKey key = Microsoft.Win32.Registry.CurrentUser.CreateSubKey(SettingsRegistryKey))
      {
        if (null != key)
        {
          key.SetValue(name, value);
        }
      }
    }

    public static void DeleteSetting(string name)
    {
      try
      {
        using (Microsoft.Win32.RegistryKey key = Microsoft.Win32.Registry.CurrentUser.CreateSubKey(SettingsRegistryKey))
        {
          if (null != key)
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
      { }
    }

    public static string GetSetting(string name)
    {
      try
      {
        using (Microsoft.Win32.RegistryKey key = Microsoft.Win32.Registry.CurrentUser.OpenSubKey(SettingsRegistryKey))
        {
          if (null == key)
          {
            return null;
          }
          // Returns null when the value is absent; a non-string value makes the cast throw, which
          // is caught and also yields null.
          return (string)key.GetValue(name);
        }
      }
      catch
      { }
      return null;
    }
  }
}
