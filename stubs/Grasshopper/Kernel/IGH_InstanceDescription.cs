// Stand-in for the node-editor host's IGH_InstanceDescription: the names and description of an object.
namespace Grasshopper.Kernel
{
  public interface IGH_InstanceDescription
  {
    string Name { get; set; }
    string NickName { get; set; }
    string Description { get; set; }
    string Category { get; set; }
    string SubCategory { get; set; }
  }
}
