// Stand-in for the node-editor host's IGH_DocumentObject.
using System;
using System.Drawing;
namespace Grasshopper.Kernel
{
  public interface IGH_DocumentObject : IGH_InstanceDescription
  {
    string Name { get; set; }
    string NickName { get; set; }
    string Description { get; set; }
    string Category { get; set; }
    string SubCategory { get; set; }
    Guid InstanceGuid { get; }
    Guid ComponentGuid { get; }
    GH_Exposure Exposure { get; }
    Bitmap Icon_24x24 { get; }
    IGH_Attributes Attributes { get; set; }
    void CreateAttributes();
    GH_Document OnPingDocument();
  }
}
