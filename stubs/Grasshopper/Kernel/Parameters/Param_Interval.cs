// Stand-in for the node-editor host's Param_Interval.
using System;
using Grasshopper.Kernel.Types;
namespace Grasshopper.Kernel.Parameters
{
  public class Param_Interval : GH_PersistentParam<GH_Interval>
  {
    public Param_Interval() : base("Interval", "Dom", "Contains a collection of numeric domains", "Params", "Primitive") { }
    public override Guid ComponentGuid => new Guid("32934acd-41ed-44c4-81b6-b4d443e1cc5a");
  }
}
