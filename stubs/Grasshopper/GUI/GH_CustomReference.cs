// Stand-in for the node-editor host's GH_CustomReference: an assembly the script editor knows about.
using System.Reflection;
namespace Grasshopper.GUI
{
  public class GH_CustomReference
  {
    public GH_CustomReference() { }
    public GH_CustomReference(string location, Assembly assembly) { Location = location; Assembly = assembly; }
    public string Location { get; set; }
    public Assembly Assembly { get; set; }
  }
}
