// Stand-in for the node-editor host's Param_Curve.
using System;
using Grasshopper.Kernel.Types;
namespace Grasshopper.Kernel.Parameters
{
  public class Param_Curve : GH_PersistentParam<GH_Curve>
  {
    public Param_Curve() : base("Curve", "Crv", "Contains a collection of generic curves", "Params", "Geometry") { }
    public override Guid ComponentGuid => new Guid("da2a1d27-36fb-4f98-a785-bb8e746173e3");
  }
}
