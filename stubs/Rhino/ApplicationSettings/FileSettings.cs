// Stand-in for the CAD host's file settings: the host is installed where the host stand-in runs from; its data folder
// is a folder the host stand-in owns (its --data option, else "host-data" in the temporary folder); the default
// workspace file lies in its UI folder.
using System;
using System.IO;
namespace Rhino.ApplicationSettings
{
  public static partial class FileSettings
  {
    public static DirectoryInfo InstallFolder => new DirectoryInfo(AppDomain.CurrentDomain.BaseDirectory);
    static string g_data_folder;
    internal static string DataFolder
    {
      get { return g_data_folder ?? Path.Combine(Path.GetTempPath(), "host-data"); }
      set { g_data_folder = value; }
    }
    public static string GetDataFolder(bool currentUser) { return DataFolder; }
    public static string DefaultRuiFile => Path.Combine(DataFolder, "UI", "default.rui");
  }
}
