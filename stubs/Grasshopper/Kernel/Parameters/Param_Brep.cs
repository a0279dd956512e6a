// Stand-in for the node-editor host's Param_Brep.
using System;
using Grasshopper.Kernel.Types;
namespace Grasshopper.Kernel.Parameters
{
  public class Param_Brep : GH_PersistentParam<GH_Brep>
  {
    public Param_Brep() : base("Brep", "Brep", "Contains a collection of boundary representations", "Params", "Geometry") { }
    public override Guid ComponentGuid => new Guid("d0e56366-64f6-4ee0-b1c2-187e9708471b");
  }
}
