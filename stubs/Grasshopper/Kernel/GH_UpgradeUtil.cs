// Stand-in for the node-editor host's GH_UpgradeUtil: swaps a component for a newer one, keeping its parameters.
using System;
using System.Linq;
namespace Grasshopper.Kernel
{
  public static partial class GH_UpgradeUtil
  {
    /// <summary>Component types the host knows, searched by ComponentGuid (the host start registers its loaded assemblies here).</summary>
    public static Func<Guid, IGH_DocumentObject> CreateObject { get; set; }
    public static IGH_Component SwapComponents(IGH_Component oldComponent, Guid newComponentId) => SwapComponents(oldComponent, newComponentId, false);
    public static IGH_Component SwapComponents(IGH_Component oldComponent, Guid newComponentId, bool swapParameters)
    {
      if (!(CreateObject?.Invoke(newComponentId) is IGH_Component created)) return null;
      created.NickName = oldComponent.NickName;
      created.Params.Input.Clear(); created.Params.Input.AddRange(oldComponent.Params.Input);
      created.Params.Output.Clear(); created.Params.Output.AddRange(oldComponent.Params.Output);
      return created;
    }
    public static bool SwapComponents(IGH_Component oldComponent, IGH_Component newComponent)
    {
      newComponent.Params.Input.Clear(); newComponent.Params.Input.AddRange(oldComponent.Params.Input);
      newComponent.Params.Output.Clear(); newComponent.Params.Output.AddRange(oldComponent.Params.Output);
      return true;
    }
  }
}
