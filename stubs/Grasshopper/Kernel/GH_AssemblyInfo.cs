// Stand-in for the node-editor host's GH_AssemblyInfo: a library's description, read by the host when listing.
using System;
using System.Drawing;
namespace Grasshopper.Kernel
{
  public abstract class GH_AssemblyInfo
  {
    public virtual string Name => GetType().Assembly.GetName().Name;
    public virtual string Description => string.Empty;
    public virtual Bitmap Icon => null;
    public virtual Guid Id => Guid.Empty;
    public virtual string Version => GetType().Assembly.GetName().Version.ToString();
    public virtual string AuthorName => string.Empty;
    public virtual string AuthorContact => string.Empty;
    public virtual GH_LibraryLicense License => GH_LibraryLicense.unset;
  }
}
