// Stand-in for the CAD host's package-manager client (not served): a package as a package source lists it.
namespace Yak
{
  public class Package
  {
    public string Name { get; internal set; }
    /// <summary>The newest version.</summary>
    public string Version => Versions.Length > 0 ? Versions[0] : "";
    /// <summary>The versions the source holds, newest first.</summary>
    public string[] Versions { get; internal set; } = new string[0];
    public string Description { get; internal set; } = "";
    public string Authors { get; internal set; } = "";
    public string Url { get; internal set; } = "";
  }
}
