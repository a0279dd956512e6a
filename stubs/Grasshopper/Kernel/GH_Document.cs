// Stand-in for the node-editor host's GH_Document (no canvas document here; plain).
namespace Grasshopper.Kernel
{
  public class GH_Document
  {
    public string FilePath { get; set; }
    public System.Collections.Generic.List<IGH_DocumentObject> Objects { get; } = new System.Collections.Generic.List<IGH_DocumentObject>();
    public void NewSolution(bool expireAllObjects) { }
  }
}
