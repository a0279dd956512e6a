// Stands in for the update client's usage log: events and exceptions are appended to the local analytics log
// (<local application data>/TelteRa/TelteRaUpdate/Analytics.log, one tab-separated line each) that the update
// service would upload; nothing is sent from here.
using System;
using System.IO;

namespace TelteRaUpdateClient
{
  public static class Analytics
  {
    public static string LogFile
    {
      get { return Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "TelteRa", "TelteRaUpdate", "Analytics.log"); }
    }

    public static void LogEvent(string product, string name, Version version, params string[] values)
    {
      Append("event", product, name, version, values);
    }

    public static void LogException(Exception exception, string name, Version version, string source)
    {
      Append("exception", source, name, version, new[] { exception.GetType().FullName, exception.Message });
    }

    static void Append(string kind, string product, string name, Version version, string[] values)
    {
      Directory.CreateDirectory(Path.GetDirectoryName(LogFile));
      var fields = new[] { DateTime.UtcNow.ToString("o"), kind, product, name, version?.ToString() };
      File.AppendAllText(LogFile, string.Join("\t", fields) + "\t" + string.Join("\t", values ?? new string[0]) + Environment.NewLine);
    }
  }
}
