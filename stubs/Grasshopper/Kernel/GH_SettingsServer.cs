// Stand-in for the node-editor host's GH_SettingsServer: named settings kept in a file per settings name
// (one "name=value" line each) in the user's application-data folder.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
namespace Grasshopper.Kernel
{
  public class GH_SettingsServer
  {
    readonly string m_file;
    readonly SortedDictionary<string, string> m_values = new SortedDictionary<string, string>();
    public GH_SettingsServer(string name)
    {
      // The host keeps its settings in XML files, while this stub reads and writes plain-text
      // name.txt, so the host's own settings files are not read.
      m_file = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "Grasshopper", name + ".txt");
      if (File.Exists(m_file))
        foreach (var line in File.ReadAllLines(m_file).Where(l => l.Length > 0))
        {
          int eq = line.IndexOf('=');
          m_values[eq < 0 ? line : line.Substring(0, eq)] = eq < 0 ? "" : line.Substring(eq + 1);
        }
    }
    public int Count => m_values.Count;
    public IEnumerable<string> EntryNames() => m_values.Keys.ToList();
    public void SetValue(string name) => m_values[name] = "";
    public void SetValue(string name, string value) => m_values[name] = value ?? "";
    public void WritePersistentSettings()
    {
      Directory.CreateDirectory(Path.GetDirectoryName(m_file));
      File.WriteAllLines(m_file, m_values.Select(kv => kv.Key + "=" + kv.Value));
    }
  }
}
