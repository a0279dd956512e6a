// Stand-in for the node-editor host's GH_VariableParameterManager: the canvas helper that adds and removes the
// parameters of an IGH_VarParamComponent (no canvas here); a component hands it the constructor for new names.
namespace Grasshopper.Kernel
{
  public class GH_VariableParameterManager
  {
    public GH_StringPattern NameConstructor { get; set; }
  }
}
