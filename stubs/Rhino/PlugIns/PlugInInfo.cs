// Stand-in for the CAD host's description of an installed plug-in: what the host knows of a loaded plug-in (its
// assembly, kind, commands and file types); the developer's address fields are empty.
using System.Linq;
using Rhino.Commands;
using Rhino.FileIO;
namespace Rhino.PlugIns
{
  public class PlugInInfo
  {
    readonly PlugIn m_plugin;
    internal PlugInInfo(PlugIn plugin) { m_plugin = plugin; }
    public string Name => m_plugin.Name;
    public string FileName => m_plugin.Assembly;
    public bool IsLoaded => PlugIn.Loaded.Contains(m_plugin);
    public PlugInType PlugInType => m_plugin is FileExportPlugIn ? PlugInType.FileExport : m_plugin is RenderPlugIn ? PlugInType.Render : PlugInType.Utility;
    public string Organization => "";
    public string Address => "";
    public string Country => "";
    public string Phone => "";
    public string Fax => "";
    public string WebSite => "";
    public string Email => "";
    public string[] CommandNames => Command.Created.Where(c => c.PlugIn == m_plugin).Select(c => c.EnglishName).Distinct().ToArray();
    public string[] FileTypeDescriptions => (m_plugin as FileExportPlugIn)?.FileTypes(new FileWriteOptions())?.Types.Select(t => t.Key).ToArray() ?? new string[0];
    public bool IsLoadProtected(out bool loadSilently) { loadSilently = false; return false; }
  }
}
