// Stand-in for the node-editor host's GH_DocumentObject.Keywords: extra search words of an object.
using System.Collections.Generic;
namespace Grasshopper.Kernel
{
  public abstract partial class GH_DocumentObject
  {
    public virtual IEnumerable<string> Keywords => null;
  }
}
