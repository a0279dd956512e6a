// Stand-in for the node-editor host's GH_GetterResult: the answer of a parameter's "set one/many" prompt.
namespace Grasshopper.Kernel
{
  public enum GH_GetterResult { success, cancel, accept }
}
