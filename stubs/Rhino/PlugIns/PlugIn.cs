// Stand-in for the CAD host's plug-in base class; the host creates each plug-in class and calls its load.
namespace Rhino.PlugIns
{
  public abstract partial class PlugIn
  {
    public string Name => GetType().Assembly.GetName().Name;
    public System.Version Version => GetType().Assembly.GetName().Version;
    public string Assembly => GetType().Assembly.Location;
    public virtual PlugInLoadTime LoadTime => PlugInLoadTime.WhenNeeded;
    protected virtual LoadReturnCode OnLoad(ref string errorMessage) { return LoadReturnCode.Success; }
    protected virtual void OnShutdown() { }

    internal LoadReturnCode Load(ref string errorMessage) { Loaded.Add(this); return OnLoad(ref errorMessage); }
    /// <summary>The host asks for a plug-in's options dialog pages.</summary>
    protected virtual void OptionsDialogPages(System.Collections.Generic.List<UI.OptionsDialogPage> pages) { }
    internal System.Collections.Generic.List<UI.OptionsDialogPage> OptionsPagesForHost() { var pages = new System.Collections.Generic.List<UI.OptionsDialogPage>(); OptionsDialogPages(pages); return pages; }
    /// <summary>The host start's loader of plug-in files (the plug-in, or null when the file holds none that loads).</summary>
    internal static System.Func<string, PlugIn> HostLoad;
    /// <summary>The installed plug-ins (here: those loaded) by id, with their names.</summary>
    public static System.Collections.Generic.Dictionary<System.Guid, string> GetInstalledPlugIns() { var d = new System.Collections.Generic.Dictionary<System.Guid, string>(); foreach (var p in Loaded) d[p.Id] = p.Name; return d; }
    public static string[] GetInstalledPlugInNames() { return Loaded.ConvertAll(p => p.Name).ToArray(); }
    public static PlugInInfo GetPlugInInfo(System.Guid pluginId) { var p = Loaded.Find(x => x.Id == pluginId); return p == null ? null : new PlugInInfo(p); }
    public static LoadPlugInResult LoadPlugIn(string path, out System.Guid plugInId)
    {
      plugInId = System.Guid.Empty;
      var before = Loaded.Find(p => string.Equals(p.Assembly, System.IO.Path.GetFullPath(path), System.StringComparison.OrdinalIgnoreCase));
      if (before != null) { plugInId = before.Id; return LoadPlugInResult.SuccessAlreadyLoaded; }
      var loaded = HostLoad?.Invoke(path);
      if (loaded == null) return LoadPlugInResult.ErrorUnknown;
      plugInId = loaded.Id;
      return LoadPlugInResult.Success;
    }
    public static bool LoadPlugIn(System.Guid pluginId, bool loadQuietly, bool forceLoad) { return Loaded.Exists(p => p.Id == pluginId); }
  }
}
