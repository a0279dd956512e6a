// Stand-in for the CAD host's plug-in lookup by id and shutdown call.
using System;
namespace Rhino.PlugIns
{
  public abstract partial class PlugIn
  {
    /// <summary>True when a plug-in with the id is installed here; only loaded plug-ins are, and none is load-protected.</summary>
    public static bool PlugInExists(Guid id, out bool loaded, out bool loadProtected)
    {
      loaded = Loaded.Exists(p => p.Id == id);
      loadProtected = false;
      return loaded;
    }
    internal void Shutdown() { OnShutdown(); }
  }
}
