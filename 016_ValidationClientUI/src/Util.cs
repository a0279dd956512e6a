/*
 * Holds diagnostic output helpers and registry string access. DebugLine writes to the Rhino
 * command line and to trace when the static Debug flag is set, while Log writes only to trace and
 * rereads a "Debug" setting on every call. The registry helpers read a registration subkey from
 * the current user first, then from the local machine, write to both, and do nothing on macOS.
 */
using System;
using System.Diagnostics;
using Microsoft.Win32;

namespace ValidationClient.UI
{
  internal static class Util
  {
    public static bool Debug { get; set; }

    /// <summary>
    /// Swallowing the exception means a failing trace listener does not propagate into the caller.
    /// </summary>
    private static void SafeTrace(string msg)
    {
      try
      {
        Trace.WriteLine(msg);
      }
      catch
      {
      }
    }

    public static void DebugLine(string s, params object[] args)
    {
      if (!Debug)
      {
        return;
      }

      const string initialIndent = ">>> ";
      const string nextIndent = "               ";

      // Each CRLF gets a run of spaces after it, so continuation lines are indented relative to
      // the ">>> " first line.
      s = s.Replace("\r\n", "\r\n" + nextIndent);

      // With no extra arguments, params yields an empty array, not null, so this branch still runs
      // string.Format and any literal brace in s must be doubled.
      if (args != null)
      {
        Rhino.RhinoApp.WriteLine(string.Format(initialIndent + s, args));
        SafeTrace(String.Format(initialIndent + s, args));
      }
      else
      {
        Rhino.RhinoApp.WriteLine(initialIndent + s);
        SafeTrace(initialIndent + s);
      }
    }

    public static void Log(string format, params object[] args)
    {
      var val = Settings.GetSetting("Debug");
      if (string.IsNullOrEmpty(val))
      {
        return;
      }

      var lowerval = val.ToLowerInvariant();
      // Only the first character is tested, so "1", "yes" or "True" enable logging, while "0" or
      // "false" return early.
      if (lowerval[0] != '1' && lowerval[0] != 'y' && lowerval[0] != 't')
      {
        return;
      }

      var msg = format;
      if (args != null)
      {
        msg = string.Format(format, args);
      }

      SafeTrace(msg);
    }

    public static string GetRegistryString(string valueName)
    {
      if (Rhino.Runtime.HostUtils.RunningOnOSX)
      {
        return null;
      }

      try
      {
        const string subkeyName = @"Software\TelteRa\Registration";
        var userKey = Registry.CurrentUser.OpenSubKey(subkeyName);
        if (userKey != null)
        {
          var value = userKey.GetValue(valueName) as string;
          if (!string.IsNullOrEmpty(value))
          {
            return value;
          }
        }
        // The machine hive is consulted only when the user hive has no such key or holds a null or
        // empty value.
        var machineKey = Registry.LocalMachine.OpenSubKey(subkeyName);
        if (machineKey != null)
        {
          var value = machineKey.GetValue(valueName) as string;
          if (!string.IsNullOrEmpty(value))
          {
            return value;
          }
        }
      }
      catch
      {
      }
      return null;
    }

    public static void SetRegistryString(string value, string data)
    {
      if (Rhino.Runtime.HostUtils.RunningOnOSX)
      {
        return;
      }

      if (string.IsNullOrEmpty(data))
      {
        return;
      }

      const string subkeyName = @"Software\TelteRa\Registration";

      try
      {
        // A LocalMachine write typically needs elevated rights; if it fails, the exception is
        // swallowed and the current-user write below still runs.
        var machineKey = Registry.LocalMachine.CreateSubKey(subkeyName);
        if (machineKey != null)
        {
          machineKey.SetValue(value, data);
          machineKey.Close();
        }
      }
      catch
      {
      }
      try
      {
        var userKey = Registry.CurrentUser.CreateSubKey(subkeyName);
        if (userKey != null)
        {
          userKey.SetValue(value, data);
          userKey.Close();
        }
      }
      catch
      {
      }
    }
  }
}
