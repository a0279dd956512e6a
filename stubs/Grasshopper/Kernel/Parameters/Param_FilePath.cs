// Stand-in for the node-editor host's Param_FilePath.
using System;
using Grasshopper.Kernel.Types;
namespace Grasshopper.Kernel.Parameters
{
  public class Param_FilePath : GH_PersistentParam<GH_String>
  {
    public Param_FilePath() : base("File Path", "File", "Contains a collection of file paths", "Params", "Primitive") { }
    public override Guid ComponentGuid => new Guid("7571e281-cb85-4c19-b5e8-f4bb7a64edd6");
  }
}
