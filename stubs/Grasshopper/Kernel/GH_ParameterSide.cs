// Stand-in for the node-editor host's GH_ParameterSide.
namespace Grasshopper.Kernel
{
  public enum GH_ParameterSide { Input, Output }
}
