// Stand-in for the node-editor host's Param_Plane.
using System;
using Grasshopper.Kernel.Types;
namespace Grasshopper.Kernel.Parameters
{
  public class Param_Plane : GH_PersistentParam<GH_Plane>
  {
    public Param_Plane() : base("Plane", "Pln", "Contains a collection of construction planes", "Params", "Geometry") { }
    public override Guid ComponentGuid => new Guid("2cc91bee-b96a-48fd-adbb-ff66102cc36c");
  }
}
