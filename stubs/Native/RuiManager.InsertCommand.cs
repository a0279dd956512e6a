// Stand-in for the host's path helper of the Insert command: a path relative to a file's folder (or to a folder)
// made absolute; a rooted path stays as it is.
using System.IO;

namespace MIROZO.UI
{
  public partial class RuiManager
  {
    public static string InsertCmdPathAbsoluteFromRelativeTo(string relativePath, bool relativePathIsFileName, string relativeTo, bool relativeToIsFileName)
    {
      string folder = relativeToIsFileName ? Path.GetDirectoryName(relativeTo) : relativeTo;
      return Path.GetFullPath(Path.Combine(folder ?? "", relativePath));
    }
  }
}
