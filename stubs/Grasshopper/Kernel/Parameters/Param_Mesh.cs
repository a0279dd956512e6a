// Stand-in for the node-editor host's Param_Mesh.
using System;
using Grasshopper.Kernel.Types;
namespace Grasshopper.Kernel.Parameters
{
  public class Param_Mesh : GH_PersistentParam<GH_Mesh>
  {
    public Param_Mesh() : base("Mesh", "Mesh", "Contains a collection of polygon meshes", "Params", "Geometry") { }
    public override Guid ComponentGuid => new Guid("213bf192-1ca8-4cf1-a872-4bf6fd3726db");
  }
}
