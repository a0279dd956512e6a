// Stand-in for the node-editor host's Param_Boolean.
using System;
using Grasshopper.Kernel.Types;
namespace Grasshopper.Kernel.Parameters
{
  public class Param_Boolean : GH_PersistentParam<GH_Boolean>
  {
    public Param_Boolean() : base("Boolean", "Bool", "Contains a collection of boolean values", "Params", "Primitive") { }
    public override Guid ComponentGuid => new Guid("eb35e527-b6e0-4704-a11b-bd4a56069ff2");
  }
}
