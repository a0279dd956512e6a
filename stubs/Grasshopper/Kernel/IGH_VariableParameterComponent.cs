// Stand-in for the node-editor host's IGH_VariableParameterComponent: a component whose parameters the user adds and removes.
namespace Grasshopper.Kernel
{
  public interface IGH_VariableParameterComponent
  {
    bool CanInsertParameter(GH_ParameterSide side, int index);
    bool CanRemoveParameter(GH_ParameterSide side, int index);
    IGH_Param CreateParameter(GH_ParameterSide side, int index);
    bool DestroyParameter(GH_ParameterSide side, int index);
    void VariableParameterMaintenance();
  }
}
