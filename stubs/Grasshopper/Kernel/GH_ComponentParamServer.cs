// Stand-in for the node-editor host's GH_ComponentParamServer: a component's input and output parameters.
using System;
using System.Collections.Generic;
namespace Grasshopper.Kernel
{
  public partial class GH_ComponentParamServer
  {
    public GH_ComponentParamServer(IGH_Component owner) { Owner = owner; }
    public IGH_Component Owner { get; }
    public List<IGH_Param> Input { get; } = new List<IGH_Param>();
    public List<IGH_Param> Output { get; } = new List<IGH_Param>();
    public event EventHandler<GH_ParamServerEventArgs> ParameterChanged;
    public bool RegisterInputParam(IGH_Param param) => RegisterInputParam(param, Input.Count);
    public bool RegisterInputParam(IGH_Param param, int index) { Input.Insert(Math.Min(index, Input.Count), param); return true; }
    public bool RegisterOutputParam(IGH_Param param) => RegisterOutputParam(param, Output.Count);
    public bool RegisterOutputParam(IGH_Param param, int index) { Output.Insert(Math.Min(index, Output.Count), param); return true; }
    public bool UnregisterInputParameter(IGH_Param param) => Input.Remove(param);
    public bool UnregisterOutputParameter(IGH_Param param) => Output.Remove(param);
    public void OnParametersChanged() { }
  }
}
