using System;
using System.Windows.Forms;
using ScriptEditor.Model;

namespace ScriptEditor.GUI
{
  /// <summary>
  /// One match of a search over the open scripts: the script, where the match starts and its length.
  /// </summary>
  class FindInFilesResultItem
  {
    ScriptDocument m_document;
    int m_length;

    public int CharIndex { get; private set; } = -1;

    /// <summary>Finds the text in the script from the start index on; true when found.</summary>
    public bool FindNext(ScriptDocument doc, int start, string text, bool caseSensitive)
    {
      var source = doc.m_source.Text;
      if (start > source.Length)
        return false;
      CharIndex = source.IndexOf(text, start, caseSensitive ? StringComparison.Ordinal : StringComparison.OrdinalIgnoreCase);
      m_document = doc;
      m_length = text.Length;
      return CharIndex >= 0;
    }

    /// <summary>Adds a row: the script's name and the matching line.</summary>
    public void AppendToList(ListView list)
    {
      var line = m_document.m_source.AbsolutePositionToTextPoint(CharIndex).Y;
      var item = new ListViewItem(new[] { m_document.Name, m_document.m_source.Lines[line].Trim() }) { Tag = this };
      list.Items.Add(item);
    }

    /// <summary>Activates the script and selects the match.</summary>
    public void RestoreResult()
    {
      Documents.ActiveDocument = m_document;
      var editor = Controls.FileServer.ScriptServer?.TextEditor;
      if (editor == null || editor.Source != m_document.m_source)
        return;
      editor.Selection.SelectionStart = CharIndex;
      editor.Selection.SelectionLength = m_length;
      editor.MakeVisible(editor.Position);
    }
  }
}
