// Stand-in for the CAD host's list of file types a plug-in reads or writes.
using System.Collections.Generic;
namespace Rhino.PlugIns
{
  public class FileTypeList
  {
    internal readonly List<KeyValuePair<string, string[]>> Types = new List<KeyValuePair<string, string[]>>();
    public int AddFileType(string description, string extension) { return AddFileType(description, new[] { extension }); }
    public int AddFileType(string description, string extension1, string extension2) { return AddFileType(description, new[] { extension1, extension2 }); }
    public int AddFileType(string description, IEnumerable<string> extensions)
    {
      Types.Add(new KeyValuePair<string, string[]>(description, new List<string>(extensions).ToArray()));
      return Types.Count - 1;
    }
  }
}
