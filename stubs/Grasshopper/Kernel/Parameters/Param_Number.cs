// Stand-in for the node-editor host's Param_Number.
using System;
using Grasshopper.Kernel.Types;
namespace Grasshopper.Kernel.Parameters
{
  public class Param_Number : GH_PersistentParam<GH_Number>
  {
    public Param_Number() : base("Number", "Num", "Contains a collection of floating point numbers", "Params", "Primitive") { }
    public override Guid ComponentGuid => new Guid("b672f36f-844c-43ec-b863-c6f3aa529dd7");
    public bool UseDegrees { get; set; }
    public bool AngleParameter { get; set; }
  }
}
