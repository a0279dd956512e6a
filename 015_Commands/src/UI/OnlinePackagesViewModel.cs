using System.Linq;
using Eto.Forms;

namespace Commands.UI
{
  /// <summary>The packages the package source offers, with the version installed of each.</summary>
  internal class OnlinePackagesViewModel
  {
    public OnlinePackagesViewModel()
    {
      var client = new Yak.YakClient();
      var installed = client.Installed().ToDictionary(p => p.Name, p => p.Version);
      Packages = new FilterCollection<PackageInfo>(client.Search("").Select(p => new PackageInfo(p, installed.TryGetValue(p.Name, out var v) ? v : null)));
    }

    public FilterCollection<PackageInfo> Packages { get; }
  }
}
