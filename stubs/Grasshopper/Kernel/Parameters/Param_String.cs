// Stand-in for the node-editor host's Param_String.
using System;
using Grasshopper.Kernel.Types;
namespace Grasshopper.Kernel.Parameters
{
  public class Param_String : GH_PersistentParam<GH_String>
  {
    public Param_String() : base("Text", "Txt", "Contains a collection of text fragments", "Params", "Primitive") { }
    public override Guid ComponentGuid => new Guid("57b03fa1-5890-4345-ac50-d113641a6d11");
  }
}
