/*
 * Fills Packages once, when built, with each installed package, its own version as installed, so
 * none shows red.
 */
using System.Linq;
using Eto.Forms;

namespace Commands.UI
{
  /// <summary>The packages installed here.</summary>
  internal class InstalledPackagesViewModel
  {
    public InstalledPackagesViewModel()
    {
      Packages = new FilterCollection<PackageInfo>(new Yak.YakClient().Installed().Select(p => new PackageInfo(p, p.Version)));
    }

    public FilterCollection<PackageInfo> Packages { get; }
  }
}
