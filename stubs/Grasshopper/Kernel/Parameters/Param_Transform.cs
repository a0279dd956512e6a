// Stand-in for the node-editor host's Param_Transform.
using System;
using Grasshopper.Kernel.Types;
namespace Grasshopper.Kernel.Parameters
{
  public class Param_Transform : GH_PersistentParam<GH_Transform>
  {
    public Param_Transform() : base("Transform", "Xform", "Contains a collection of transformations", "Params", "Primitive") { }
    public override Guid ComponentGuid => new Guid("40041477-23f1-47b4-b0b0-0a21b9e1a9a5");
  }
}
