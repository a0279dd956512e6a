// Stand-in for the node-editor host's GH_Conversion: which conversions a GH_Convert call may use.
namespace Grasshopper.Kernel
{
  public enum GH_Conversion { Primary = 1, Secondary = 2, Both = 3 }
}
