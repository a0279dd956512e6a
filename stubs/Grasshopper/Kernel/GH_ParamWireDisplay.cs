// Stand-in for the node-editor host's GH_ParamWireDisplay (canvas wire style; plain).
namespace Grasshopper.Kernel
{
  public enum GH_ParamWireDisplay { @default = 0, faint = 1, hidden = 2 }
}
