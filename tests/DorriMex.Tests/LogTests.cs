/*
 * Tests the Log class of the update client against Mono's file-backed event log and registry,
 * which live in a temp directory unique to each run. The static constructor sets the environment
 * before any EventLog or Registry use. The instance constructor runs before every test: it makes
 * sure the source exists, clears the "TelteRa" log and resets CallerId, so each test sees only its
 * own entries. The helpers read messages back, or export through Log.SaveToCsv and Log.SaveToJson
 * and parse the file. Stored messages take the form "Level,text,version", which is why most
 * expectations end with V.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Web.Script.Serialization;
using Microsoft.Win32;
using TelteRaUpdateClient;
using Xunit;

namespace DorriMex.Tests
{
  public class LogTests
  {
    /// <summary>
    /// A fresh GUID per run keeps the log and registry files of separate runs apart.
    /// </summary>
    static readonly string Dir = Path.Combine(Path.GetTempPath(), "DorriMexTests" + Guid.NewGuid().ToString("N"));
    static readonly string V;

    /// <summary>
    /// A static constructor runs once, before the first test touches EventLog or Registry, which is
    /// when these variables must already be set.
    /// </summary>
    static LogTests()
    {
      // Mono keeps the event log and registry in files only with these set.
      Environment.SetEnvironmentVariable("MONO_EVENTLOG_TYPE", "local:" + Path.Combine(Dir, "log"));
      Environment.SetEnvironmentVariable("MONO_REGISTRY_PATH", Path.Combine(Dir, "reg"));
      // V is the ",version" suffix that Log appends to every written message.
      V = "," + Program.TelteRaUpdateVersion;
    }

    public LogTests()
    {
      // The source is created only when missing, because EventLog.CreateEventSource throws for a
      // source that already exists.
      if (!EventLog.SourceExists(Program.EventLogSource + "App"))
        EventLog.CreateEventSource(Program.EventLogSource + "App", "TelteRa");
      new EventLog("TelteRa").Clear();
      // CallerId is static, so without this reset the user set in ReadsLogLines would carry into
      // later tests.
      Log.CallerId = null;
    }

    static string[] Messages()
    {
      return new EventLog("TelteRa").Entries.Cast<EventLogEntry>().Select(e => e.Message).ToArray();
    }

    static string[] Csv(string name)
    {
      string file = Path.Combine(Dir, name);
      Log.SaveToCsv(file);
      return File.ReadAllLines(file);
    }

    static Dictionary<string, object>[] Json(string name)
    {
      string file = Path.Combine(Dir, name);
      Assert.True(Log.SaveToJson(file, Program.EventLogSource + "App"));
      // The JSON file's root object holds the entries under "AnalyticsData". JavaScriptSerializer
      // turns JSON arrays into ArrayList, hence the cast.
      var data = (System.Collections.ArrayList)new JavaScriptSerializer().Deserialize<Dictionary<string, object>>(File.ReadAllText(file))["AnalyticsData"];
      return data.Cast<Dictionary<string, object>>().ToArray();
    }

    [Fact]
    public void WritesEachLevel()
    {
      Log.Debug("d {0}", 1);
      Log.Success("s");
      Log.Warning("w");
      Log.Error("e");
      Log.Exception(new Exception("x"));
      EventLogEntry[] e = new EventLog("TelteRa").Entries.Cast<EventLogEntry>().ToArray();
      // Format arguments come out wrapped in braces, so "d {0}" with 1 is stored as "d {1}".
      Assert.Equal(new[] { "Debug,d {1}" + V, "Success,s" + V, "Warning,w" + V, "Error,e" + V }, e.Take(4).Select(x => x.Message));
      Assert.StartsWith("Exception,\"Exception: System.Exception\r\nx", e[4].Message);
      // Debug maps to Information and Success to SuccessAudit. Exception is written as an Error
      // entry.
      Assert.Equal("Information,SuccessAudit,Warning,Error,Error", string.Join(",", e.Select(x => x.EntryType)));
      // Only Debug (1024) and Exception (0xffff) get non-zero instance ids.
      Assert.Equal(new long[] { 1024, 0, 0, 0, 0xffff }, e.Select(x => x.InstanceId));
    }

    [Fact]
    public void ReadsLogLines()
    {
      Log.CallerId = new CallerId { UserEmail = "a@b.c", UserId = Guid.NewGuid() };
      Log.Warning("low disk");
      EventLogLine line = Log.GetLogLines().Single();
      Assert.Equal(LogLevel.Warning, line.LogLevel);
      Assert.Equal("low disk", line.Message);
      Assert.Equal(Program.TelteRaUpdateVersion, line.ServiceVersion);
      Assert.Equal(Log.CallerId.UserId, line.UserId);
      Assert.Equal("a@b.c", line.UserEmail);
    }

    [Fact]
    public void ExportsCsvSinceLastExport()
    {
      Log.Warning("old");
      // The first export holds the header and "old". The Debug level is left out while no error
      // has occurred.
      Assert.Equal(2, Csv("a.csv").Length); // header and old, no Debug entries
      Log.Debug("dbg");
      Log.Warning("new");
      string[] lines = Csv("b.csv");
      Assert.Equal("Timestamp,EventType,Message,Version,HostId,UserId,UserEmail", lines[0]);
      // The second export holds only what was logged since the first one, so the one data line is
      // "new".
      Assert.Contains(",Warning,new" + V + ",", lines.Single(l => l != lines[0]));
      Log.Debug("dbg");
      Log.Error("bad");
      Assert.Contains(lines = Csv("c.csv"), l => l.Contains(",Debug,dbg"));
      Assert.Equal(2 + 3, lines.Length); // after an error Debug entries go too
    }

    [Fact]
    public void ExportsJsonSinceLastExport()
    {
      // Entries are written straight to the log so the JSON export sees raw JSON text, which it
      // parses back into nested objects.
      EventLog.WriteEntry(Program.EventLogSource + "App", "{\"UxEvent\":\"Open\",\"Data\":{\"N\":1}}");
      EventLog.WriteEntry(Program.EventLogSource + "App", "{\"UxEvent\":\"Flat\"}");
      var all = Json("a.json");
      Assert.Equal("Flat", all[1]["UxEvent"]);
      var data = all[0];
      Assert.Equal("Open", data["UxEvent"]);
      Assert.Equal(1, ((Dictionary<string, object>)data["Data"])["N"]);
      EventLog.WriteEntry(Program.EventLogSource + "App", "plain");
      // A message that is not JSON is wrapped as an object whose Data.Value holds the plain text.
      Assert.Equal("plain", ((Dictionary<string, object>)Json("b.json").Single()["Data"])["Value"]);
    }

    [Fact]
    public void HostIdIsCreatedAndKept()
    {
      // The parent key is created first. HostId then makes a GUID and stores it there as
      // "Instance".
      Registry.LocalMachine.CreateSubKey("Software\\TelteRa").Close();
      Guid id = Log.HostId;
      Assert.NotEqual(Guid.Empty, id);
      Assert.Equal(id.ToString(), Registry.LocalMachine.OpenSubKey("Software\\TelteRa\\").GetValue("Instance"));
    }

    [Fact]
    public void FormatKeepsOneBracePairAndLiteralBraces()
    {
      Log.Error("got {0}", "x");
      Log.Error("{\"a\":1} {0}", 5);
      Log.Warning("pct {0:N2}", 1.5);
      // Three rules show here: a format argument gets one brace pair, double quotes in the literal
      // text become single quotes, and format specifiers still apply ("{0:N2}" of 1.5 gives
      // "{1.50}").
      Assert.Equal(new[] { "Error,got {x}" + V, "Error,{'a':1} {5}" + V, "Warning,pct {1.50}" + V }, Messages());
    }

    [Fact]
    public void ExceptionLabelsOutermostOnceEach()
    {
      Log.Exception(new Exception("outer", new Exception("inner")), "ctx");
      string m = Messages().Single();
      Assert.StartsWith("Exception,\"ctx\r\nException: System.Exception\r\nouter\r\n", m);
      // Splitting on "outer" gives exactly one piece after the first, so the outer message appears
      // only once in the entry.
      Assert.Single(m.Split(new[] { "outer" }, StringSplitOptions.None).Skip(1));
      Assert.Contains("Inner Exception: System.Exception\r\ninner", m);
    }

    [Fact]
    public void MarkerAtFirstEntryCounts()
    {
      // A "Exported" entry at the very start of the log counts as a previous export, so the CSV
      // holds only the header and "w".
      Log.Success("Exported");
      Log.Warning("w");
      Assert.Equal(2, Csv("m.csv").Length);
      // "ExportedAsJson" plays the same role for the JSON export, leaving only "j".
      EventLog.WriteEntry(Program.EventLogSource + "App", "ExportedAsJson");
      EventLog.WriteEntry(Program.EventLogSource + "App", "j");
      Assert.Single(Json("m.json"));
    }

    [Fact]
    public void JsonEscapesLineBreaks()
    {
      EventLog.WriteEntry(Program.EventLogSource + "App", "a\r\nb");
      Assert.Equal("a\r\nb", ((Dictionary<string, object>)Json("n.json").Single()["Data"])["Value"]);
      // The CRLF in the message must be written as escapes inside the JSON string, so the file
      // holds no raw newline.
      Assert.DoesNotContain("\n", File.ReadAllText(Path.Combine(Dir, "n.json"))); // JSON strings hold no raw line breaks
    }
  }
}
