// Stand-in for the node-editor host's Param_Integer.
using System;
using Grasshopper.Kernel.Types;
namespace Grasshopper.Kernel.Parameters
{
  public class Param_Integer : GH_PersistentParam<GH_Integer>
  {
    public Param_Integer() : base("Integer", "Int", "Contains a collection of integer numbers", "Params", "Primitive") { }
    public override Guid ComponentGuid => new Guid("b28e1e66-b082-4dc5-9766-4257ad1c03a9");
  }
}
