// Stand-in for the node-editor host's Param_Line.
using System;
using Grasshopper.Kernel.Types;
namespace Grasshopper.Kernel.Parameters
{
  public class Param_Line : GH_PersistentParam<GH_Line>
  {
    public Param_Line() : base("Line", "Ln", "Contains a collection of line segments", "Params", "Geometry") { }
    public override Guid ComponentGuid => new Guid("adfb8c93-2789-44a6-990c-dbb8b1a0848f");
  }
}
