// Stand-in for the node-editor host's GH_ParamHashFields: which parts of a parameter go into a hash.
using System;
namespace Grasshopper.Kernel
{
  [Flags]
  public enum GH_ParamHashFields { None = 0, Description = 1, Intrinsics = 2, Extrinsics = 4 }
}
