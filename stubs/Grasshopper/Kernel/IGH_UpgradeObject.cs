// Stand-in for the node-editor host's IGH_UpgradeObject: replaces an old component by a newer one.
using System;
namespace Grasshopper.Kernel
{
  public interface IGH_UpgradeObject
  {
    Guid UpgradeFrom { get; }
    Guid UpgradeTo { get; }
    DateTime Version { get; }
    IGH_DocumentObject Upgrade(IGH_DocumentObject target, GH_Document document);
  }
}
