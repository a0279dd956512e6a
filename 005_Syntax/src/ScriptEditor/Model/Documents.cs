using System;
using System.Collections.Generic;
using System.IO;

namespace ScriptEditor.Model
{
  /// <summary>
  /// The open scripts and the active one. Activating a script fires DocumentEvents.OnSetActiveDocument.
  /// </summary>
  static class Documents
  {
    static readonly List<ScriptDocument> m_documents = new List<ScriptDocument>();
    static ScriptDocument m_active;

    public static int DocumentCount
    {
      get { return m_documents.Count; }
    }

    public static IEnumerable<ScriptDocument> OpenDocuments
    {
      get { return m_documents.ToArray(); }
    }

    public static ScriptDocument ActiveDocument
    {
      get { return m_active; }
      set
      {
        m_active = value;
        DocumentEvents.FireSetActiveDocument(value == null ? Guid.Empty : value.Id);
      }
    }

    /// <summary>Opens a script file (or activates it when it is open already) and records it as most recent.</summary>
    public static ScriptDocument OpenDocument(string path)
    {
      path = Path.GetFullPath(path);
      var doc = m_documents.Find(d => string.Equals(d.FilePath, path, StringComparison.Ordinal));
      if (doc == null)
      {
        doc = new ScriptDocument(path, File.ReadAllText(path));
        m_documents.Add(doc);
      }
      MRUFileServer.AddRecord(path);
      Utility.PersistentSettings.MostRecentOpenFolder = path;
      ActiveDocument = doc;
      return doc;
    }

    /// <summary>A new script holding the default header, with its {DATE} and {TIME} tags filled in when asked.</summary>
    public static ScriptDocument NewDefaultRhinoScript(bool replaceTags)
    {
      var doc = new ScriptDocument(null, Controls.FileServer.CustomScriptHeader(replaceTags));
      m_documents.Add(doc);
      ActiveDocument = doc;
      return doc;
    }

    public static void CloseAllDocuments()
    {
      m_documents.Clear();
      ActiveDocument = null;
    }
  }
}
