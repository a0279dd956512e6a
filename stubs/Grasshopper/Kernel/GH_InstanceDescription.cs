// Stand-in for the node-editor host's GH_InstanceDescription: name, nickname, description, tab and panel.
namespace Grasshopper.Kernel
{
  public class GH_InstanceDescription
  {
    public GH_InstanceDescription() { }
    public GH_InstanceDescription(string name, string nickname, string description, string category, string subcategory)
    { Name = name; NickName = nickname; Description = description; Category = category; SubCategory = subcategory; }
    public string Name { get; set; }
    public string NickName { get; set; }
    public string Description { get; set; }
    public string Category { get; set; }
    public string SubCategory { get; set; }
  }
}
