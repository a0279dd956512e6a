using System;
using System.Drawing;
using System.IO;
using Alternet.Editor;
using Alternet.Editor.TextSource;

namespace ScriptEditor.Model
{
  /// <summary>
  /// An open script: its text source, its file (null until saved) and the caret it had in the editor.
  /// </summary>
  class ScriptDocument
  {
    public TextSource m_source = new TextSource();

    public ScriptDocument(string path, string text)
    {
      FilePath = path;
      m_source.Text = text;
    }

    public Guid Id { get; } = Guid.NewGuid();

    public string FilePath { get; }

    public string Name
    {
      get { return FilePath == null ? "Untitled" : Path.GetFileName(FilePath); }
    }

    /// <summary>
    /// Prepares the editor for this script: the editor's parser reads this script, and the caret
    /// returns to where it was.
    /// </summary>
    public void Recall_GUI_Specifics(SyntaxEdit editor)
    {
      Point caret = m_source.Position;
      if (Controls.FileServer.ScriptServer != null)
        m_source.Lexer = Controls.FileServer.ScriptServer.CurrentParser;
      m_source.Position = caret;
    }
  }
}
