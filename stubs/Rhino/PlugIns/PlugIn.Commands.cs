// Stand-in for the CAD host's plug-in lookup by id.
using System;
namespace Rhino.PlugIns
{
  public abstract partial class PlugIn
  {
    /// <summary>The loaded plug-in with this id; null when none is.</summary>
    public static PlugIn Find(Guid plugInId) { return Loaded.Find(p => p.Id == plugInId); }
  }
}
