// Stand-in for the node-editor host's IGH_ActiveObject: an object that collects data and reports messages.
using System.Collections.Generic;
namespace Grasshopper.Kernel
{
  public interface IGH_ActiveObject : IGH_DocumentObject
  {
    GH_SolutionPhase Phase { get; set; }
    bool Locked { get; set; }
    GH_RuntimeMessageLevel RuntimeMessageLevel { get; }
    IList<string> RuntimeMessages(GH_RuntimeMessageLevel level);
    void AddRuntimeMessage(GH_RuntimeMessageLevel level, string text);
    void ClearRuntimeMessages();
    void CollectData();
    void ComputeData();
    void ClearData();
    void ExpireSolution(bool recompute);
  }
}
