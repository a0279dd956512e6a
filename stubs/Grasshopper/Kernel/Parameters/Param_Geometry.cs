// Stand-in for the node-editor host's Param_Geometry.
using System;
using Grasshopper.Kernel.Types;
namespace Grasshopper.Kernel.Parameters
{
  public class Param_Geometry : GH_PersistentParam<IGH_GeometricGoo>
  {
    public Param_Geometry() : base("Geometry", "Geo", "Contains a collection of generic geometry", "Params", "Geometry") { }
    public override Guid ComponentGuid => new Guid("2cbd724d-a7ed-4b25-af29-149e1f596a73");
  }
}
