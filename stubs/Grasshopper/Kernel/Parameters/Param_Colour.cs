// Stand-in for the node-editor host's Param_Colour.
using System;
using Grasshopper.Kernel.Types;
namespace Grasshopper.Kernel.Parameters
{
  public class Param_Colour : GH_PersistentParam<GH_Colour>
  {
    public Param_Colour() : base("Colour", "Col", "Contains a collection of RGBA colours", "Params", "Primitive") { }
    public override Guid ComponentGuid => new Guid("203a91c3-287a-43b6-a9c5-ebb96240a650");
  }
}
