/*
 * Holds a script's main code, extra code and referenced assembly paths, and stores them in a
 * Grasshopper archive. Read accepts either a ScriptSource item or a UserCode chunk, then repairs
 * references whose files do not exist. To repair, candidate folders are gathered once, searched
 * downwards, then searched up to three parents upwards, and finally the user is asked through a
 * dialog. Folders where a file was found are kept in a static list shared by all instances and
 * searched first in later repairs. CompareTo, Duplicate, IsEmpty and WriteHashData compare, copy,
 * test and hash the same three pieces.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.IO;
using Rhino.DocObjects;
using Rhino.UI;

using Grasshopper.Kernel;
using Grasshopper.GUI;
using static Grasshopper.Instances;
using GH_IO;
using GH_IO.Serialization;

using ScriptComponents.My;

using Microsoft.VisualBasic.CompilerServices;

namespace ScriptComponents
{
  public class ScriptSource : GH_ISerializable, IComparable<ScriptSource>
  {
    private string _ScriptCode;
    private string _AdditionalCode;
    /// <summary>
    /// The list object itself is fixed but its contents change; Read clears and refills it.
    /// </summary>
    public readonly List<string> References;

    public ScriptSource()
    {
      References = new List<string>();
    }

    public string ScriptCode
    {
      get { return _ScriptCode; }
      set { _ScriptCode = value; }
    }

    public string AdditionalCode
    {
      get { return _AdditionalCode; }
      set { _AdditionalCode = value; }
    }

    /// <summary>
    /// Null or empty code is not written at all. Read turns a missing item into an empty string, so
    /// null does not survive a round trip. References are stored as indexed 'Reference' items after
    /// their count.
    /// </summary>
    public bool Write(GH_IWriter writer)
    {
      if (!string.IsNullOrEmpty(ScriptCode))
        writer.SetString("ScriptSource", ScriptCode);
      if (!string.IsNullOrEmpty(AdditionalCode))
        writer.SetString("AdditionalSource", AdditionalCode);
      writer.SetInt32("ReferenceCount", References.Count);
      for (int i = 0; i < References.Count; i++)
        writer.SetString("Reference", i, References[i]);
      return true;
    }

    public bool Read(GH_IReader reader)
    {
      if (reader.ItemExists("ScriptSource"))
        ScriptCode = reader.GetString("ScriptSource");
      else if (reader.ChunkExists("UserCode"))
        ScriptCode = reader.FindChunk("UserCode").GetString("Source");
      else
        ScriptCode = string.Empty;
      if (reader.ItemExists("AdditionalSource"))
        AdditionalCode = reader.GetString("AdditionalSource");
      else
        AdditionalCode = string.Empty;
      References.Clear();
      if (reader.ItemExists("ReferenceCount"))
      {
        for (int i = 0; i < reader.GetInt32("ReferenceCount"); i++)
          References.Add(reader.GetString("Reference", i));

        var path = new List<string>();
        // When the archive has a file path, its folder becomes the given seed for repairing
        // references. A failure to get that folder is discarded, and repair runs without it.
        if (reader.Archive != null && reader.Archive.IsPath)
        {
          try
          {
            path.Add(Path.GetDirectoryName(reader.Archive.Path));
          }
          catch (Exception ex)
          {
            ProjectData.SetProjectError(ex);
            var ex2 = ex;
            ProjectData.ClearProjectError();
          }
        }

        FixBrokenReferences(path);
      }
      return true;
    }

    /// <summary>
    /// Orders by ScriptCode, then AdditionalCode (null sorts before any string), then reference
    /// count, then references pairwise. Example: equal code with 2 references against 1 returns 1,
    /// whatever the paths are.
    /// </summary>
    public int CompareTo(ScriptSource other)
    {
      if (ScriptCode == null)
      {
        if (other.ScriptCode != null)
          return -1;
      }
      else if (other.ScriptCode == null)
        return 1;
      else
      {
        int result = ScriptCode.CompareTo(other.ScriptCode);
        if (result != 0)
          return result;
      }

      if (AdditionalCode == null)
      {
        if (other.AdditionalCode != null)
          return -1;
      }
      else if (other.AdditionalCode == null)
        return 1;
      else
      {
        int result = AdditionalCode.CompareTo(other.AdditionalCode);
        if (result != 0)
          return result;
      }

      if (References.Count > other.References.Count)
        return 1;
      if (References.Count < other.References.Count)
        return -1;
      for (int i = 0; i < References.Count; i++)
      {
        int comp = References[i].CompareTo(other.References[i]);
        if (comp != 0)
          return comp;
      }
      return 0;
    }

    /// <summary>
    /// References are copied into a new list, so changing the copy's list leaves this one
    /// untouched.
    /// </summary>
    public ScriptSource Duplicate()
    {
      var copy = new ScriptSource();
      copy.ScriptCode = ScriptCode;
      copy.AdditionalCode = AdditionalCode;
      copy.References.AddRange(References);
      return copy;
    }

    /// <summary>
    /// References are ignored here, and code made only of whitespace counts as empty.
    /// </summary>
    public bool IsEmpty
    {
      get
      {
        if (!string.IsNullOrWhiteSpace(ScriptCode))
          return false;
        if (!string.IsNullOrWhiteSpace(AdditionalCode))
          return false;
        return true;
      }
    }

    /// <summary>
    /// A label string marks each section, and BinaryWriter length-prefixes every string it writes.
    /// Null and empty code hash identically, because neither writes anything after its label.
    /// </summary>
    public void WriteHashData(BinaryWriter writer)
    {
      writer.Write("Script");
      if (!string.IsNullOrEmpty(ScriptCode))
        writer.Write(ScriptCode);
      writer.Write("Additional");
      if (!string.IsNullOrEmpty(AdditionalCode))
        writer.Write(AdditionalCode);
      writer.Write("References");
      writer.Write(References.Count);
      foreach (string reference in References)
        writer.Write(reference);
    }

    /// <summary>
    /// Seed folders are collected only when the first missing file is met, then reused for the
    /// rest. Each missing reference is replaced by FixReference's result; if that throws, the entry
    /// stays as it was.
    /// </summary>
    public void FixBrokenReferences(IEnumerable<string> seeds)
    {
      // Prime folder list.
      List<string> folders = null;

      for (int i = 0; i < References.Count; i++)
      {
        if (File.Exists(References[i]))
          continue;

        try
        {
          if (folders is null)
            folders = CollectSeedFolders(seeds);

          // Broken reference. Fix it!
          References[i] = FixReference(References[i], folders);
        }
        catch (Exception ex) { ProjectData.SetProjectError(ex); var ex2 = ex; ProjectData.ClearProjectError(); }
      }
    }

    /// <summary>
    /// Matches by file name only, so a file of that name in any searched folder is taken. One
    /// visited-folder table is shared across all seeds, so overlapping trees are searched once per
    /// reference. If the dialog is cancelled, the old path is returned unchanged.
    /// </summary>
    private string FixReference(string @ref, IEnumerable<string> seeds)
    {
      Path.GetDirectoryName(@ref);
      string file = Path.GetFileName(@ref);
      var table = new SortedDictionary<string, bool>();

      // Check environment.
      foreach (string seed in seeds)
      {
        string found = DownwardsFolderSearch(seed, file, table);
        if (found != null)
        {
          return found;
        }
      }

      // Crawl out of seed folder.
      foreach (string seed in seeds)
      {
        string found = UpwardsFolderSearch(seed, file, 3, table);
        if (found != null)
        {
          return found;
        }
      }

      // Pop a dialog.
      var dlg = new BrokenReferenceForm();
      dlg.SetupReferenceBrowser(@ref);
      GH_WindowsFormUtil.CenterFormOnEditor(dlg, true);
      if (dlg.ShowDialog() != DialogResult.OK)
        return @ref;

      var newpath = dlg.NewPathBox.Path;
      // The chosen folder is remembered so later repairs search it first.
      var newdirs = Path.GetDirectoryName(newpath);
      if (m_map == null)
        m_map = new List<string>();
      if (!m_map.Contains(newdirs))
        m_map.Add(newdirs);

      var rs = newpath;
      return rs;
    }

    /// <summary>
    /// Order is previously successful folders, given seeds, open document paths, then the desktop;
    /// paths keep their case, as the file system may be case-sensitive.
    /// </summary>
    private List<string> CollectSeedFolders(IEnumerable<string> initialSeeds)
    {
      var seeds = new List<string>();

      if (m_map != null)
        seeds.AddRange(m_map); // from previous successfull fixes

      if (initialSeeds != null)
      {
        foreach (var seed in initialSeeds)
        {
          if (!seeds.Contains(seed))
            seeds.Add(seed);
        }
      }

      // Each open document's FilePath is added unless it is empty; a document whose lookup throws
      // is skipped.
      for (int i = 0; i < DocumentServer.DocumentCount; i++)
      {
        try
        {
          var path = DocumentServer.get_Document(i).FilePath;
          if (path.Length == 0)
          {
            continue;
          }

          if (!seeds.Contains(path))
            seeds.Add(path);
        }
        catch (Exception ex) { ProjectData.SetProjectError(ex); var ex2 = ex; ProjectData.ClearProjectError(); }
      }

      // Desktop
      string desktop = MyProject.Computer.FileSystem.SpecialDirectories.Desktop;
      if (!seeds.Contains(desktop))
        seeds.Add(desktop);

      return seeds;
    }

    // Known folders
    private static List<string> m_map = null;

    /// <summary>
    /// Depth-first search of a folder and all its subfolders for the file. The table holds
    /// upper-cased folder paths, so reaching a folder already visited, in any letter case, ends
    /// that branch with null. The first match in a folder is returned, and that folder is
    /// remembered in m_map.
    /// </summary>
    private string DownwardsFolderSearch(string folder, string file, SortedDictionary<string, bool> table)
    {
      if (table.ContainsKey(folder.ToUpperInvariant()))
        return null;
      table.Add(folder.ToUpperInvariant(), true);

      try
      {
        // Search current folder.
        string[] files = Directory.GetFiles(folder, file, SearchOption.TopDirectoryOnly);
        if (files != null && files.Length > 0)
        {
          if (m_map == null) { m_map = new List<string>(); }
          if (!m_map.Contains(folder)) { m_map.Add(folder); }
          return files[0];
        }
      }
      catch (Exception ex) { ProjectData.SetProjectError(ex); var ex2 = ex; ProjectData.ClearProjectError(); }

      // Subfolders are listed in a separate try, so a folder whose files cannot be listed is still
      // descended into. Errors from either step are discarded.
      try
      {
        // Search sub folders.
        string[] subdirs = Directory.GetDirectories(folder);
        if (subdirs != null && subdirs.Length > 0)
        {
          foreach (string subdir in subdirs)
          {
            string ret = DownwardsFolderSearch(subdir, file, table);
            if (ret != null)
              return ret;
          }
        }
      }
      catch (Exception ex) { ProjectData.SetProjectError(ex); var ex2 = ex; ProjectData.ClearProjectError(); }

      return null;
    }

    /// <summary>
    /// Climbs one parent per call for at most depth levels, running a full downward search from
    /// each parent. Example: 'C:\x\a\b\' with depth 3 is trimmed to 'C:\x\a\b', then C:\x\a, C:\x
    /// and C:\ are searched in turn. Without the trim, a trailing separator would make the first
    /// parent the folder itself.
    /// </summary>
    private string UpwardsFolderSearch(string folder, string file, int depth, SortedDictionary<string, bool> table)
    {
      if (depth <= 0)
        return null;

      try
      {
        var parent = Directory.GetParent(folder.TrimEnd(Path.DirectorySeparatorChar)); // Make sure we chop off any trailing separator characters.
        string found = DownwardsFolderSearch(parent.FullName, file, table);
        if (found != null)
          return found;
        return UpwardsFolderSearch(parent.FullName, file, depth - 1, table);
      }
      catch (Exception ex) { ProjectData.SetProjectError(ex); var ex2 = ex; ProjectData.ClearProjectError(); }

      return null;
    }
  }
}
