// Stand-in for the node-editor host's GH_ParamServerEventArgs: a change on one of a component's parameters.
using System;
namespace Grasshopper.Kernel
{
  public class GH_ParamServerEventArgs : EventArgs
  {
    public GH_ParamServerEventArgs(IGH_Param parameter, GH_ParameterSide side, GH_ObjectChangedEventArgs original)
    { Parameter = parameter; ParameterSide = side; OriginalArguments = original; }
    public IGH_Param Parameter { get; }
    public GH_ParameterSide ParameterSide { get; }
    public GH_ObjectChangedEventArgs OriginalArguments { get; }
  }
}
