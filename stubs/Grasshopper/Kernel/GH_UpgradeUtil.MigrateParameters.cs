// Stand-in for the node-editor host's GH_UpgradeUtil parameter migration: wires and stored values move from the
// old component's parameters to the new one's (no document here, so the swap itself has nothing to replace).
using System.Linq;
namespace Grasshopper.Kernel
{
  public static partial class GH_UpgradeUtil
  {
    public static void MigrateInputParameters(IGH_Component oldComponent, IGH_Component newComponent, int[] oldIndices, int[] newIndices)
    {
      for (int i = 0; i < oldIndices.Length; i++)
      {
        IGH_Param from = oldComponent.Params.Input[oldIndices[i]], to = newComponent.Params.Input[newIndices[i]];
        foreach (var source in from.Sources.ToList()) to.AddSource(source);
        from.RemoveAllSources();
        if (from is IGH_PersistentParam p && to is IGH_PersistentParam q && p.PersistentData.DataCount > 0) q.SetPersistentData(p.PersistentData);
      }
    }
    public static void MigrateOutputParameters(IGH_Component oldComponent, IGH_Component newComponent)
    {
      for (int i = 0; i < System.Math.Min(oldComponent.Params.Output.Count, newComponent.Params.Output.Count); i++)
        foreach (var recipient in oldComponent.Params.Output[i].Recipients.ToList())
        {
          recipient.Sources.Remove(oldComponent.Params.Output[i]);
          recipient.AddSource(newComponent.Params.Output[i]);
        }
    }
    public static bool SwapComponents(IGH_Component oldComponent, IGH_Component newComponent, bool swapParameters) => newComponent != null;
  }
}
