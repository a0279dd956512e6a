// Stand-in for the node-editor host's Param_ScriptVariable: a script input of any data, with its type hint (written
// and read back by its class among the parameter's hints).
using System;
using System.Collections.Generic;
using Grasshopper.Kernel.Types;
namespace Grasshopper.Kernel.Parameters
{
  public class Param_ScriptVariable : GH_PersistentParam<IGH_Goo>
  {
    public Param_ScriptVariable() : base("Script Variable", "x", "Script variable", "Params", "Util") { }
    public override Guid ComponentGuid => new Guid("84fa917c-1ed8-4db3-8be1-7bdc4a6495a2");
    public IGH_TypeHint TypeHint { get; set; }
    public List<IGH_TypeHint> Hints { get; set; } = new List<IGH_TypeHint>();
    public bool ShowHints { get; set; }
    public bool AllowTreeAccess { get; set; }
    public override bool Write(GH_IO.Serialization.GH_IWriter writer)
    {
      if (TypeHint != null) writer.SetString("TypeHint", TypeHint.GetType().FullName);
      return base.Write(writer);
    }
    public override bool Read(GH_IO.Serialization.GH_IReader reader)
    {
      string id = null;
      TypeHint = reader.TryGetString("TypeHint", ref id) ? Hints.Find(h => h.GetType().FullName == id) : null;
      return base.Read(reader);
    }
  }
}
