using System;
using System.Collections.Generic;
using System.IO;

namespace Rhino.UI
{
  /// <summary>The open workspace files, the open macro libraries, the MRU toolbar file and the temporary folder.</summary>
  internal static class RuiEnvironment
  {
    static readonly RuiFileCollection g_files = new RuiFileCollection();
    static RuiLibraryFileCollection g_library_files;
    static MRURuiFile g_mru_file;
    static readonly List<string> g_closed_files = new List<string>();

    public static RuiFileCollection FileCollection { get { return g_files; } }

    public static RuiLibraryFileCollection LibraryFileCollection
    {
      get { return g_library_files ?? (g_library_files = new RuiLibraryFileCollection()); }
    }

    public static bool LibraryFileCollectionIsLoaded
    {
      get { return null != g_library_files && g_library_files.Count > 0; }
    }

    public static MRURuiFile MRUToolBarFile
    {
      get { return g_mru_file ?? (g_mru_file = new MRURuiFile()); }
    }

    public static string TempFolder
    {
      get { return Path.GetTempPath().TrimEnd(Path.DirectorySeparatorChar); }
    }

    /// <summary>An open workspace file, the MRU file or an open library, by id; null when none has it.</summary>
    public static RuiFile GetRuiFile(Guid id)
    {
      return g_files.File(id) ?? (null == g_library_files ? null : g_library_files.File(id));
    }

    /// <summary>Workspace files closed in this session, latest last.</summary>
    public static IList<string> ClosedRuiFiles { get { return g_closed_files.AsReadOnly(); } }

    public static void AddClosedRuiFileToList(string fileName)
    {
      if (string.IsNullOrEmpty(fileName))
        return;
      g_closed_files.Remove(fileName);
      g_closed_files.Add(fileName);
    }
  }
}
