// Stand-in for the node-editor host's GH_ParamAccess.
namespace Grasshopper.Kernel
{
  public enum GH_ParamAccess { item = 0, list = 1, tree = 2 }
}
