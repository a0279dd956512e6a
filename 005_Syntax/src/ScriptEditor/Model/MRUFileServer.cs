using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace ScriptEditor.Model
{
  /// <summary>
  /// The most recently used script files, newest first, kept in the plug-in settings ("MRUFiles",
  /// one path per line) and at most PersistentSettings.MRUCount long.
  /// </summary>
  static class MRUFileServer
  {
    const string Key = "MRUFiles";
    static List<string> m_records = new List<string>();

    public static void InitializeMRUFileServer()
    {
      m_records = EditScriptPlugIn.ThePlugIn.Settings.GetString(Key, "")
        .Split(new[] { '\n' }, StringSplitOptions.RemoveEmptyEntries).ToList();
    }

    public static int MruRecordCount()
    {
      return GetMRURecords().Count;
    }

    /// <summary>The recorded files that still exist, newest first.</summary>
    public static List<FileInfo> GetMRURecords()
    {
      return m_records.Select(p => new FileInfo(p)).Where(f => f.Exists).ToList();
    }

    public static void AddRecord(string path)
    {
      InitializeMRUFileServer();
      m_records.Remove(path);
      m_records.Insert(0, path);
      m_records = m_records.Take(Utility.PersistentSettings.MRUCount).ToList();
      EditScriptPlugIn.ThePlugIn.Settings.SetString(Key, string.Join("\n", m_records));
    }
  }
}
