// Stand-in for the node-editor host's Param_Surface.
using System;
using Grasshopper.Kernel.Types;
namespace Grasshopper.Kernel.Parameters
{
  public class Param_Surface : GH_PersistentParam<GH_Surface>
  {
    public Param_Surface() : base("Surface", "Srf", "Contains a collection of generic surfaces", "Params", "Geometry") { }
    public override Guid ComponentGuid => new Guid("9a328b8b-788f-4d5c-aadf-8a8ae477ef1b");
  }
}
