/*
 * Writes one log entry at each level, including an exception that has an inner exception, then
 * reads the lines back and prints them. It then saves a CSV file, writes a JSON entry to the event
 * log under a source created if needed, saves the JSON export for that source, and prints both
 * files and the host id.
 */
using System;
using System.Diagnostics;
using System.IO;
using DorriMex;
using Microsoft.Win32;
using TelteRaUpdateClient;

// Writes entries of each level, reads them back, exports them to CSV and JSON into the given folder.
static class Example
{
  static void Main(string[] args)
  {
    // A relative folder, or the default, is resolved against the current directory.
    string dir = Path.GetFullPath(args.Length > 0 ? args[0] : "DorriMexOut");
    Registry.LocalMachine.CreateSubKey("Software\\TelteRa").Close(); // as the installer leaves it
    Log.CallerId = new CallerId { UserEmail = "user@example.com", UserId = Guid.NewGuid() };
    Log.Debug("Checking {0}", "updates");
    Log.Success("Installed {0}", "2.1");
    Log.Warning("Disk space low");
    Log.Error("Download failed with {0}", 404);
    Log.Exception(new InvalidOperationException("Update stopped", new IOException("File locked")), "While installing");
    foreach (EventLogLine line in Log.GetLogLines())
      Console.WriteLine("{0:s} {1} {2} {3}", line.UtcDate, line.LogLevel, line.ServiceVersion, line.Message.Split('\r')[0]);

    Log.SaveToCsv(Path.Combine(dir, "log.csv"));
    // Creating a source that already exists throws, so the check lets the example run more than
    // once.
    if (!EventLog.SourceExists("Analytics"))
      EventLog.CreateEventSource("Analytics", "TelteRa");
    EventLog.WriteEntry("Analytics", "{\"UxEvent\":\"Opened\",\"Data\":{\"Size\":12}}");
    Log.SaveToJson(Path.Combine(dir, "log.json"), "Analytics");
    Console.WriteLine(File.ReadAllText(Path.Combine(dir, "log.csv")));
    Console.WriteLine(File.ReadAllText(Path.Combine(dir, "log.json")));
    Console.WriteLine("HostId " + Log.HostId);
  }
}
