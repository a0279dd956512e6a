// Stand-in for the node-editor host's GH_ParamKind: where a parameter sits (on a component or free on the canvas).
namespace Grasshopper.Kernel
{
  public enum GH_ParamKind { unknown, floating, input, output }
}
