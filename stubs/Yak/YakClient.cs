// Stand-in for the CAD host's package-manager client (not served). The package server is a folder on this machine
// (setting YAK_SOURCE, default ~/.yak/source) holding <name>/<version>/ with the package's files and an optional
// manifest.yml ("description:", "authors:", "url:" lines). Installing copies a version's folder into the packages folder
// (YAK_PACKAGES, default ~/.yak/packages) as <name>/<version>/.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading.Tasks;

namespace Yak
{
  public class YakClient
  {
    public YakClient() : this(Setting("YAK_SOURCE", "source"), Setting("YAK_PACKAGES", "packages")) { }
    public YakClient(string sourceFolder, string packagesFolder) { SourceFolder = sourceFolder; PackagesFolder = packagesFolder; }

    public string SourceFolder { get; }
    public string PackagesFolder { get; }

    static string Setting(string name, string folder)
    {
      return Environment.GetEnvironmentVariable(name) ?? Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.UserProfile), ".yak", folder);
    }

    /// <summary>The source's packages whose name holds the query (any case).</summary>
    public IEnumerable<Package> Search(string query) { return List(SourceFolder).Where(p => p.Name.IndexOf(query ?? "", StringComparison.OrdinalIgnoreCase) >= 0); }

    /// <summary>The installed packages with their installed versions.</summary>
    public IEnumerable<Package> Installed() { return List(PackagesFolder); }

    public Task Install(string name, string version, IProgress<string> progress)
    {
      return Task.Run(() =>
      {
        var from = Path.Combine(SourceFolder, name, version);
        if (!Directory.Exists(from))
        {
          progress?.Report(string.Format("{0} {1} not found", name, version));
          return;
        }
        progress?.Report(string.Format("Installing {0} {1}", name, version));
        var to = Path.Combine(PackagesFolder, name, version);
        foreach (var file in Directory.GetFiles(from, "*", SearchOption.AllDirectories))
        {
          var target = Path.Combine(to, file.Substring(from.Length).TrimStart(Path.DirectorySeparatorChar));
          Directory.CreateDirectory(Path.GetDirectoryName(target));
          File.Copy(file, target, true);
        }
        progress?.Report(string.Format("Installed {0} {1}", name, version));
      });
    }

    static IEnumerable<Package> List(string folder)
    {
      if (!Directory.Exists(folder)) yield break;
      foreach (var dir in Directory.GetDirectories(folder).OrderBy(d => d, StringComparer.OrdinalIgnoreCase))
      {
        var versions = Directory.GetDirectories(dir).Select(Path.GetFileName).OrderByDescending(v => System.Version.TryParse(v, out var n) ? n : new System.Version()).ThenByDescending(v => v).ToArray();
        if (versions.Length == 0) continue;
        var package = new Package { Name = Path.GetFileName(dir), Versions = versions };
        var manifest = Path.Combine(dir, versions[0], "manifest.yml");
        if (File.Exists(manifest))
          foreach (var line in File.ReadAllLines(manifest))
          {
            int colon = line.IndexOf(':');
            if (colon < 0) continue;
            string key = line.Substring(0, colon).Trim(), value = line.Substring(colon + 1).Trim();
            if (key == "description") package.Description = value;
            else if (key == "authors") package.Authors = value;
            else if (key == "url") package.Url = value;
          }
        yield return package;
      }
    }
  }
}
