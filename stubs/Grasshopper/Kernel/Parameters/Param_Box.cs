// Stand-in for the node-editor host's Param_Box.
using System;
using Grasshopper.Kernel.Types;
namespace Grasshopper.Kernel.Parameters
{
  public class Param_Box : GH_PersistentParam<GH_Box>
  {
    public Param_Box() : base("Box", "Box", "Contains a collection of oriented boxes", "Params", "Geometry") { }
    public override Guid ComponentGuid => new Guid("8ba1c153-907c-453e-bba6-cb4313173062");
  }
}
