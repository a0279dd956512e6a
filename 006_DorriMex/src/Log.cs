/*
 * Writes the service's messages to the Windows event log as one "Level,Message,Version" text per
 * entry and reads them back from the log whose display name is "TelteRa". GetLogLines parses every
 * entry of the service source into EventLogLine objects. SaveToCsv and SaveToJson export only the
 * entries after the last export marker and then write a new marker, so each export starts where
 * the previous one stopped. Exported lines carry HostId, a per-machine GUID kept in the registry
 * and cached in a static field, and the user from CallerId when it is set. Write swallows any
 * failure, so a lost entry is not reported to the caller.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using TelteRaUpdateClient;
using Microsoft.Win32;

namespace DorriMex
{
  static class Log
  {
    /// <summary>
    /// Event id given to every Debug entry; SaveToCsv uses it, together with the Information type,
    /// to recognise debug lines it may drop.
    /// </summary>
    static readonly int DebugEventId = 1024;
    /// <summary>
    /// Cache for HostId; Guid.Empty means not loaded yet, so a failed lookup is retried on the next
    /// access.
    /// </summary>
    private static System.Guid m_hostId = System.Guid.Empty;

    /// <summary>
    /// Supplies the user id and email added to read or exported lines; when null those fields stay
    /// empty.
    /// </summary>
    public static CallerId CallerId { get; set; }

    /// <summary>
    /// Returns the service's lines from the TelteRa event log converted into event log lines
    /// </summary>
    public static EventLogCollection GetLogLines()
    {
      EventLogCollection lines = new EventLogCollection();

      EventLog[] all = EventLog.GetEventLogs();
      foreach (EventLog log in all)
      {
        if (log.LogDisplayName != "TelteRa")
          continue;

        EventLogEntryCollection entries = log.Entries;

        // start is always 0, so every entry of the service source is returned, whether or not it
        // was exported before.
        int start = 0;
        
        string userEmail = "";
        Guid userId = Guid.Empty;
        if (CallerId != null)
        {
          userEmail = CallerId.UserEmail;
          userId = CallerId.UserId;
        }

        for (int i = start; i < entries.Count; i++)
        {
          EventLogEntry entry = entries[i];
          if (entry.Source != Program.EventLogSource)
            continue;

          EventLogLine line = new EventLogLine { UtcDate = entry.TimeGenerated.ToUniversalTime(), HostId = HostId, UserId = userId, UserEmail = userEmail };

          string message = entry.Message;
          int levelDelim = message.IndexOf(',');
          int versionDelim = message.LastIndexOf(',');

          LogLevel logLevel = LogLevel.Unknown;
          // If the text is not a LogLevel name, TryParse sets logLevel to default(LogLevel).
          Enum.TryParse(message.Substring(0, levelDelim), out logLevel);
          line.LogLevel = logLevel;

          line.ServiceVersion = Version.Parse(message.Substring(versionDelim + 1));
          line.Message = message.Substring(levelDelim + 1, versionDelim - levelDelim - 1);

          lines.Add(line);
        }
      }

      return lines;
    }

    /// <summary>
    /// Writes the logSource entries newer than the last "ExportedAsJson" marker as one object
    /// {"AnalyticsData":[...],"HostId":"..."} and then logs a new marker. Returns false only when
    /// the entries cannot be copied, leaving the created file empty. Only the first log named
    /// "TelteRa" is exported because of the break after writing; with no such log the file stays
    /// empty and true is returned.
    /// </summary>
    public static bool SaveToJson(string filename, string logSource)
    {
      EventLog[] logs = EventLog.GetEventLogs();
      Debug("Creating directory for {0}", filename);
      Directory.CreateDirectory(Path.GetDirectoryName(filename));
      Debug("Opening file {0} for writing", filename);
      TextWriter tw = new StreamWriter(filename);
      try
      {
        foreach (EventLog log in logs)
        {
          if (log.LogDisplayName != "TelteRa") continue;

          EventLogEntry[] entries = new EventLogEntry[log.Entries.Count];
          try
          {
            // The copied array is a fixed snapshot, so entries written during the export do not
            // shift the indexes used below.
            log.Entries.CopyTo(entries, 0);
          }
          catch(InvalidOperationException)
          {
            Error("Unable to retrieve EventLog Entries");
            return false;
          }
          int start = 0;
          // Scans newest to oldest for the last "ExportedAsJson" marker so only entries after the
          // previous export are written.
          for (int i = entries.Length - 1; i >= 0; i--)
          {
            EventLogEntry entry = entries[i];
            if (entry.Source != logSource) continue;
            if (!entry.Message.StartsWith("ExportedAsJson")) continue;
            start = i+1;
            break;
          }

          StringBuilder sb = new StringBuilder();
          sb.Append("{");
          sb.Append("\"AnalyticsData\":[");
          // Despite its name, first turns true once an element is written; from then on a comma
          // precedes each next element.
          bool first = false;
          for (int i = start; i < entries.Length; i++)
          {
            EventLogEntry entry = entries[i];
            if (entry.Source != logSource) continue;
            if (first)
            {
              sb.Append(",");
            }
            string message = entry.Message.Trim();
            // A message that already is a JSON object has all trailing braces removed so TimeUtc
            // can be added inside its innermost object; as many braces are then appended.
            int closing = 2;
            if (message.StartsWith("{") && message.EndsWith("}"))
            {
              // Message contains json code already
              sb.Append(message.TrimEnd('}'));
              // Example: {"UxEvent":"Click","Data":{"Value":1}} loses its two final braces,
              // ,"TimeUtc":"..." is added inside Data, and closing = 2 restores both braces.
              closing = message.Length - message.TrimEnd('}').Length;
            }
            else
            {
              // Any other text, such as a "Level,Message,Version" line from Write, becomes
              // {"UxEvent":"Unknown","Data":{"Value":"..."}, leaving Data and the event open for
              // the two default closing braces.
              sb.Append("{\"UxEvent\":\"Unknown\",\"Data\":{\"Value\":").Append(ObjectToJson(message));
            }
            sb.Append(",\"TimeUtc\":").Append(ObjectToJson(entry.TimeGenerated.ToUniversalTime()));
            sb.Append('}', closing); // Close Data value and end of event
            first = true;
          }
          sb.Append("],");
          sb.Append("\"HostId\":").Append(ObjectToJson(HostId.ToString()));
          sb.Append("}");// Close json string

          tw.Write(sb.ToString());
          tw.Flush();
          tw.Close();
          // The marker goes in raw, not through Write, so its message starts with "ExportedAsJson"
          // as the scan above expects; it is written even when no entries were exported.
          EventLog.WriteEntry(logSource, "ExportedAsJson");
          break;
        }
      }
      finally
      {
        if (tw != null)
        {
          tw.Dispose();
        }
      }

      return true;
    }

    /// <summary>
    /// Writes log files as CSV. Looks at all entries since last Success,Exported event and writes a CSV file with all entries between now and previous export.
    /// </summary>
    public static void SaveToCsv(string filename)
    {
      // The backward scan finds the last "Success,Exported" marker; rows after it are written and
      // a new marker is logged at the end.
      EventLog[] logs = EventLog.GetEventLogs();
      Debug("Creating directory for {0}", filename);
      Directory.CreateDirectory(Path.GetDirectoryName(filename));
      Debug("Opening file {0} for writing", filename);
      TextWriter tw = new StreamWriter(filename);
      try
      {
        foreach (EventLog log in logs)
        {
          if (log.LogDisplayName != "TelteRa") continue;

          EventLogEntry[] entries = new EventLogEntry[log.Entries.Count];
          log.Entries.CopyTo(entries, 0);
          int start = 0;
          // Set when any Error entry is newer than the last marker; the scan stops at the marker,
          // so older errors do not count.
          bool seenError = false;
          for (int i = entries.Length - 1; i >= 0; i--)
          {
            EventLogEntry entry = entries[i];
            if (entry.Source != Program.EventLogSource) continue;
            if (entry.EntryType == EventLogEntryType.Error) seenError = true;
            // This matches the text Write produces for Success("Exported") at the end of this
            // method: "Success,Exported,<version>".
            if (entry.Message.StartsWith("Success,Exported"))
            {
              start = i + 1;
              break;
            }
          }

          string userEmail = "";
          string userId = "";
          if (CallerId != null)
          {
            userEmail = CallerId.UserEmail;
            userId = CallerId.UserId.ToString();
          }

          // Seven columns: each row below supplies the timestamp, the raw entry message (already
          // three fields: level, message, version), HostId, UserId and UserEmail.
          tw.WriteLine(string.Format("{0},{1},{2},{3},{4},{5},{6}",
            EscapeCsvField("Timestamp"), EscapeCsvField("EventType"), EscapeCsvField("Message"),
            EscapeCsvField("Version"), EscapeCsvField("HostId"),
            EscapeCsvField("UserId"), EscapeCsvField("UserEmail")
            ));
          for (int i = start; i < entries.Length; i++)
          {
            EventLogEntry entry = entries[i];
            if (entry.Source != Program.EventLogSource)
              continue;

            // Debug entries (Information type with id 1024 from Debug) are kept only when an error
            // was logged since the last export.
            if (!seenError && entry.EntryType == EventLogEntryType.Information && entry.InstanceId == DebugEventId)
              continue;

            tw.WriteLine(string.Format("{0},{1},{2},{3},{4}",
              EscapeCsvField(entry.TimeGenerated.ToUniversalTime().ToString("s")), entry.Message, EscapeCsvField(HostId.ToString()),
              EscapeCsvField(userId), EscapeCsvField(userEmail)
              ));
          }
          tw.Flush();
          tw.Close();
          // This entry is the marker the next call's backward scan stops at.
          Success("Exported");
        }
      }
      finally
      {
        if (tw != null)
        {
          tw.Dispose();
        }
      }
    }

    /// <summary>
    /// Produces a JSON literal: null, an escaped string, a DateTime as a quoted UTC "s" timestamp,
    /// numbers and booleans bare, anything else as its quoted ToString() without escaping.
    /// </summary>
    static string ObjectToJson(object value)
    {
      // Strings escape backslash, double quote, CR, LF and tab.
      if (value == null) return "null";

      if (value is string)
      {
        StringBuilder sb = new StringBuilder();
        sb.Append("\"");
        string stringValue = (string)value;
        // Backslashes are doubled first; doing it after the quote step would also double the
        // backslashes added for quotes.
        stringValue = stringValue.Replace("\\", "\\\\");
        stringValue = stringValue.Replace("\"", "\\\"");
        stringValue = stringValue.Replace("\r", "\\r").Replace("\n", "\\n").Replace("\t", "\\t");
        sb.Append(stringValue);
        sb.Append("\"");
        return sb.ToString();
      }

      if (value is DateTime)
      {
        StringBuilder sb = new StringBuilder();
        DateTime dateValue = (DateTime)value;
        // A value already of Utc kind is returned unchanged, so the UTC time passed by SaveToJson
        // is not shifted again.
        dateValue = dateValue.ToUniversalTime();
        sb.Append("\"");
        sb.Append(dateValue.ToString("s"));
        sb.Append("\"");
        return sb.ToString();
      }

      if (value is short ||
          value is int ||
          value is long ||
          value is double ||
          value is float)
      {
        return value.ToString();
      }

      if (value is bool)
      {
        if ((bool)value)
          return "true";
        return "false";
      }

      StringBuilder sb2 = new StringBuilder();
      sb2.Append("\"");
      sb2.Append(value.ToString());
      sb2.Append("\"");
      return sb2.ToString();
    }

    /// <summary>
    /// Null, empty or whitespace-only fields are returned unchanged. Each double quote becomes
    /// backslash-quote, and the field is wrapped in double quotes only when it holds a comma, CR or
    /// LF: a,b becomes "a,b" while ab stays ab.
    /// </summary>
    static string EscapeCsvField(string field)
    {
      if (string.IsNullOrWhiteSpace(field))
      {
        return field;
      }
      char[] escapeChars = { '\r', '\n', ',' };
      bool isEscaped = false;
      foreach (char escapeChar in escapeChars)
      {
        if (field.Contains(escapeChar))
        {
          isEscaped = true;
        }
      }
      string result = field.Replace("\"", "\\\"");
      if (isEscaped)
      {
        result = "\"" + result + "\"";
      }
      return result;
    }

    #region Logging
    /// <summary>
    /// Reads the id from the "Instance" value under HKLM\Software\TelteRa; a missing or non-GUID
    /// value is replaced by a new GUID stored there. Any failure, including a missing key or no
    /// write access, returns Guid.Empty; if only SetValue fails, the new id stays cached for later
    /// calls.
    /// </summary>
    public static Guid HostId
    {
      get
      {
        try
        {
          if (m_hostId != Guid.Empty)
            return m_hostId;

          RegistryKey key = Registry.LocalMachine.OpenSubKey("Software\\TelteRa\\", true);
          string value = key.GetValue("Instance") as string;
          // A failed TryParse leaves m_hostId as Guid.Empty, which is then replaced by the new
          // GUID.
          if (value == null || !Guid.TryParse(value, out m_hostId))
          {
            m_hostId = Guid.NewGuid();
            key.SetValue("Instance", m_hostId.ToString());
          }
          return m_hostId;
        }
        catch
        {
          return Guid.Empty;
        }
      }
    }

    public static void Debug(string format, params object[] args)
    {
      Write(DebugEventId, LogLevel.Debug, format, args);
    }

    static void Success(int eventId, string message, params object[] args)
    {
      Write(eventId, LogLevel.Success, message, args);
    }
    /// <summary>
    /// The id 0 passed here, as in the Warning and Error overloads, makes Write use the WriteEntry
    /// overload without an event id.
    /// </summary>
    public static void Success(string message, params object[] args)
    {
      Success(0, message, args);
    }

    static void Warning(int eventId, string message, params object[] args)
    {
      Write(eventId, LogLevel.Warning, message, args);
    }
    public static void Warning(string message, params object[] args)
    {
      Warning(0, message, args);
    }

    static void Error(int eventId, string message, params object[] args)
    {
      Write(eventId, LogLevel.Error, message, args);
    }
    public static void Error(string message, params object[] args)
    {
      Error(0, message, args);
    }

    /// <summary>
    /// Logs exception as single event. Will span multiple lines in the event log though
    /// </summary>
    public static void Exception(Exception ex)
    {
      Exception(ex, null);
    }
    /// <summary>
    /// Builds one text holding the optional message line, then the type, message, source and stack
    /// trace of ex and of each inner exception. The whole text becomes Write's format, so args fill
    /// the placeholders of message.
    /// </summary>
    public static void Exception(Exception ex, string message, params object[] args)
    {
      StringBuilder sb = new StringBuilder();
      if (!String.IsNullOrWhiteSpace(message))
      {
        sb.Append(message).Append("\r\n");
      }
      for (Exception e = ex; e != null; e = e.InnerException)
      {
        if (e != ex)
        {
          sb.Append("\r\n\r\nInner Exception: ");
        }
        else
        {
          sb.Append("Exception: ");
        }
        sb.Append(e.GetType().ToString());
        sb.Append("\r\n").Append(e.Message);
        sb.Append("\r\n").Append(e.Source);
        sb.Append("\r\n").Append(e.StackTrace);
      }
      // 0xffff is 65535, the highest event id WriteEntry accepts.
      Write(0xffff, LogLevel.Exception, sb.ToString(), args);
    }

    /// <summary>
    /// Maps the level to an entry type (Debug and unlisted levels give Information), formats and
    /// CSV-escapes the message, and writes "Level,Message,Version" under Program.EventLogSource.
    /// Any exception, such as a missing source or a bad placeholder, is swallowed and the entry is
    /// lost.
    /// </summary>
    static void Write(int eventId, LogLevel level, string message, object[] args)
    {
      try
      {
        EventLogEntryType logType = EventLogEntryType.Information;
        switch (level)
        {
          case LogLevel.Debug:
            logType = EventLogEntryType.Information; break;
          case LogLevel.Success:
            logType = EventLogEntryType.SuccessAudit; break;
          case LogLevel.Warning:
            logType = EventLogEntryType.Warning; break;
          case LogLevel.Error:
          case LogLevel.Exception:
            logType = EventLogEntryType.Error; break;
        }

        if (args != null)
        {
          string format = message;
          // Formats every numbered placeholder (with its alignment and format string) on its own and
          // keeps it inside a pair of braces: "{0:N2}" with 1.5 becomes "{1.50}". Literal braces
          // elsewhere in the text stay as they are.
          message = Regex.Replace(format, @"\{(\d+[^{}]*)\}", m => "{" + String.Format("{" + m.Groups[1].Value + "}", args) + "}");
          // Callers of params methods pass an empty, non-null array when given no arguments, so
          // this replacement also runs then.
          message = message.Replace("\"", "'");
        }

        message = string.Format("{0},{1},{2}", EscapeCsvField(level.ToString()), EscapeCsvField(message), EscapeCsvField(Program.TelteRaUpdateVersion.ToString()));

        if (eventId > 0)
        {
          EventLog.WriteEntry(Program.EventLogSource, message, logType, eventId);
        }
        else
        {
          EventLog.WriteEntry(Program.EventLogSource, message, logType);
        }
      }
      catch (Exception)
      {
      }
    }
    #endregion
  }
}
