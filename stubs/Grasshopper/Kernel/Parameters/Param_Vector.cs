// Stand-in for the node-editor host's Param_Vector.
using System;
using Grasshopper.Kernel.Types;
namespace Grasshopper.Kernel.Parameters
{
  public class Param_Vector : GH_PersistentParam<GH_Vector>
  {
    public Param_Vector() : base("Vector", "Vec", "Contains a collection of three-dimensional vectors", "Params", "Geometry") { }
    public override Guid ComponentGuid => new Guid("1c640baf-45a3-4d10-95e8-b6614e486bbb");
  }
}
