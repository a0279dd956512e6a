// Stand-in for the node-editor host's Param_Time.
using System;
using Grasshopper.Kernel.Types;
namespace Grasshopper.Kernel.Parameters
{
  public class Param_Time : GH_PersistentParam<GH_Time>
  {
    public Param_Time() : base("Time", "Time", "Contains a collection of times", "Params", "Primitive") { }
    public override Guid ComponentGuid => new Guid("0e93f20b-676e-49c2-be36-5afe66503d21");
  }
}
