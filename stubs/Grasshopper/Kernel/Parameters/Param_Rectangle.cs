// Stand-in for the node-editor host's Param_Rectangle.
using System;
using Grasshopper.Kernel.Types;
namespace Grasshopper.Kernel.Parameters
{
  public class Param_Rectangle : GH_PersistentParam<GH_Rectangle>
  {
    public Param_Rectangle() : base("Rectangle", "Rec", "Contains a collection of rectangles", "Params", "Geometry") { }
    public override Guid ComponentGuid => new Guid("a6bc4caf-80c2-4f06-a17e-906cb55e4494");
  }
}
