// Stand-in for the node-editor host's IGH_Component.
namespace Grasshopper.Kernel
{
  public interface IGH_Component : IGH_ActiveObject
  {
    GH_ComponentParamServer Params { get; }
    string Message { get; set; }
  }
}
