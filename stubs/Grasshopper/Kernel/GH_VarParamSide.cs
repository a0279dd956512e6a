// Stand-in for the node-editor host's GH_VarParamSide (older variable-parameter interface).
namespace Grasshopper.Kernel
{
  public enum GH_VarParamSide { Input, Output }
}
