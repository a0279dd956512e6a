// Stand-in for the node-editor host's Param_Arc.
using System;
using Grasshopper.Kernel.Types;
namespace Grasshopper.Kernel.Parameters
{
  public class Param_Arc : GH_PersistentParam<GH_Arc>
  {
    public Param_Arc() : base("Arc", "Arc", "Contains a collection of arcs", "Params", "Geometry") { }
    public override Guid ComponentGuid => new Guid("87d758f7-4d4f-48ce-93d0-16ca804d941a");
  }
}
