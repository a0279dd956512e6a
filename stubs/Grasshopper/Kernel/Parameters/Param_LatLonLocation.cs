// Stand-in for the node-editor host's Param_LatLonLocation.
using System;
using Grasshopper.Kernel.Types;
namespace Grasshopper.Kernel.Parameters
{
  public class Param_LatLonLocation : GH_PersistentParam<GH_LonLatCoordinate>
  {
    public Param_LatLonLocation() : base("Location", "Loc", "Contains a collection of locations on Earth", "Params", "Primitive") { }
    public override Guid ComponentGuid => new Guid("e4cd817f-f6a6-45c6-b4b5-f558a1c36fc7");
  }
}
