// Stand-in for the node-editor host's Param_GenericObject.
using System;
using Grasshopper.Kernel.Types;
namespace Grasshopper.Kernel.Parameters
{
  public class Param_GenericObject : GH_PersistentParam<IGH_Goo>
  {
    public Param_GenericObject() : base("Generic Data", "Gen", "Contains a collection of generic data", "Params", "Primitive") { }
    public override Guid ComponentGuid => new Guid("4af040a3-71ee-487b-ace5-96942028f8b2");
  }
}
