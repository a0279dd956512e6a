/*
 * Lists three loop snippets; picking one shows its category, description and front end. Insert
 * copies the front end's settings into the snippet, rebuilds its lines and puts them in place of
 * the editor's selection.
 */
using System.Windows.Forms;
using Syntax.Snippets;

namespace ScriptEditor.Forms
{
  /// <summary>
  /// The code snippets: pick one, set it up in its front end, insert its lines at the editor's caret.
  /// </summary>
  class SnippetBrowser : Form
  {
    readonly IRhinoSnippet[] m_snippets = { new DoLoopSnippet(), new ForNextSnippet(), new NestedArrayLoopSnippet() };
    readonly Panel m_frontend = new Panel { Dock = DockStyle.Fill };
    readonly Label m_description = new Label { Dock = DockStyle.Top };
    IRhinoSnippet m_snippet;
    BaseSnippetControl m_control;

    public SnippetBrowser()
    {
      Text = "Snippets";
      Width = 500;
      Height = 320;
      var list = new ListBox { Dock = DockStyle.Left, Width = 160 };
      foreach (var snippet in m_snippets)
        list.Items.Add(snippet.Name);
      list.SelectedIndexChanged += (s, e) => ShowSnippet(m_snippets[list.SelectedIndex]);
      var insert = new Button { Text = "Insert", Dock = DockStyle.Bottom };
      insert.Click += (s, e) => Insert();
      // No snippet is selected on opening, so Insert does nothing until one is picked.
      Controls.AddRange(new Control[] { m_frontend, m_description, list, insert });
    }

    void ShowSnippet(IRhinoSnippet snippet)
    {
      m_snippet = snippet;
      m_description.Text = snippet.Category + ": " + snippet.Description;
      m_frontend.Controls.Clear();
      m_control = snippet.SnippetFrontend();
      // A snippet may give no front end; the panel then stays empty and Insert uses the snippet's
      // own settings.
      if (m_control != null)
      {
        m_control.Dock = DockStyle.Fill;
        m_frontend.Controls.Add(m_control);
      }
    }

    void Insert()
    {
      var editor = ScriptEditor.Controls.FileServer.ScriptServer?.TextEditor;
      if (m_snippet == null || editor == null)
        return;
      // Front-end edits must reach the snippet before its source is rebuilt; nothing is inserted
      // when the rebuild returns false or the snippet is invalid.
      m_control?.TransposeFrontEndData();
      if (m_snippet.RefactorSnippetSource() && m_snippet.IsValidSnippet)
        editor.Selection.SelectedText = string.Join("\r\n", m_snippet.GetSnippet()) + "\r\n";
    }
  }
}
