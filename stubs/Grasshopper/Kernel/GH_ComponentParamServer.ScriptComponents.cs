// Stand-in for the node-editor host's GH_ComponentParamServer members the script components use: unique nicknames,
// parameter hash data and removal of an output.
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Grasshopper.Kernel.Parameters;
namespace Grasshopper.Kernel
{
  public partial class GH_ComponentParamServer
  {
    public bool UnregisterOutputParameter(IGH_Param param, bool isolate)
    {
      if (isolate) foreach (var r in param.Recipients.ToList()) r.Sources.Remove(param);
      return Output.Remove(param);
    }
    /// <summary>The first name made of the pool's characters (one, then two, ...) that no parameter has as nickname.</summary>
    public static string InventUniqueNickname(string pool, IEnumerable<IGH_Param> existing)
    {
      var taken = new HashSet<string>(existing.Select(p => p.NickName));
      for (string prefix = ""; ; prefix += pool[0])
        foreach (char c in pool)
          if (!taken.Contains(prefix + c)) return prefix + c;
    }
    /// <summary>Writes the chosen fields of a parameter: its description, its kind, access and type hint, its sources.</summary>
    public static void WriteParamHashData(BinaryWriter writer, IGH_Param param, GH_ParamHashFields fields)
    {
      if ((fields & GH_ParamHashFields.Description) != 0) { writer.Write(param.Name ?? ""); writer.Write(param.NickName ?? ""); writer.Write(param.Description ?? ""); }
      if ((fields & GH_ParamHashFields.Intrinsics) != 0)
      {
        writer.Write(param.GetType().FullName); writer.Write(param.NickName ?? ""); writer.Write((int)param.Access); writer.Write(param.Optional);
        writer.Write((param as Param_ScriptVariable)?.TypeHint?.TypeName ?? "");
      }
      if ((fields & GH_ParamHashFields.Extrinsics) != 0)
      {
        writer.Write(param.SourceCount);
        foreach (var s in param.Sources) writer.Write(s.InstanceGuid.ToString());
      }
    }
  }
}
