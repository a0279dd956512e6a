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
  }
}
