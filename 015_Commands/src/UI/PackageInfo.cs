using System.Collections.Generic;
using System.Linq;
using Eto.Drawing;

namespace Commands.UI
{
  /// <summary>
  /// One package as the package manager's rows and side panels show it: the source's description of it, its versions
  /// (newest first, the newest picked), and the version installed here.
  /// </summary>
  internal class PackageInfo
  {
    const int TruncatedLength = 60;

    public PackageInfo(Yak.Package package, string installedVersion)
    {
      Name = package.Name;
      Authors = package.Authors;
      Url = package.Url;
      Description = package.Description;
      Versions = package.Versions.ToList();
      Version = package.Version;
      SelectedVersion = Version;
      InstalledVersion = installedVersion ?? "";
    }

    public string Name { get; }
    public string Authors { get; }
    public string Url { get; }
    public string Description { get; }
    public string TruncatedDescription => Description.Length <= TruncatedLength ? Description : Description.Substring(0, TruncatedLength) + "...";
    public string Version { get; }
    public List<string> Versions { get; }
    public int DropDownIndex => 0;
    public string SelectedVersion { get; set; }
    public string InstalledVersion { get; }
    /// <summary>Red when an installed version is not the newest.</summary>
    public Color VersionUpdateColor => InstalledVersion.Length > 0 && InstalledVersion != Version ? Colors.Red : Colors.Black;
    public bool RestartRequired { get; set; }
    public Image Icon => null;
  }
}
