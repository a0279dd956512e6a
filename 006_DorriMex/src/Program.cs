using System;
using System.Diagnostics;
using System.Runtime.CompilerServices;

[assembly: InternalsVisibleTo("DorriMex.Tests")]
[assembly: InternalsVisibleTo("DorriMexExample")]

namespace DorriMex
{
  static class Program
  {
    public static string EventLogSource = "DorriMex";
    public static Version TelteRaUpdateVersion = typeof(Program).Assembly.GetName().Version;

    /// <summary>
    /// Registers the service's source under the "TelteRa" log that Log reads; an unregistered
    /// source would write to "Application".
    /// </summary>
    static Program()
    {
      if (!EventLog.SourceExists(EventLogSource))
        EventLog.CreateEventSource(EventLogSource, "TelteRa");
    }
  }
}
