// Stand-in for the node-editor host's Param_Point.
using System;
using Grasshopper.Kernel.Types;
namespace Grasshopper.Kernel.Parameters
{
  public class Param_Point : GH_PersistentParam<GH_Point>
  {
    public Param_Point() : base("Point", "Pt", "Contains a collection of three-dimensional points", "Params", "Geometry") { }
    public override Guid ComponentGuid => new Guid("03a376e6-2a50-4dae-aef0-4f3dc1c6b3e4");
  }
}
