/*
 * Keeps one editor window alive at a time and builds its menu, where each item calls an action on
 * the shared FileServer panel or on Documents. Closing the window closes every open script through
 * Documents.CloseAllDocuments, which also clears the active script.
 */
using System;
using System.Windows.Forms;
using ScriptEditor.Controls;
using ScriptEditor.Model;

namespace ScriptEditor.Forms
{
  /// <summary>
  /// A plain editor window: the editor panel under a menu of its editing, script and tool commands.
  /// Closing it closes the open scripts.
  /// </summary>
  class EditorWindow : Form
  {
    static EditorWindow s_window;
    readonly FileServer m_server = new FileServer { Dock = DockStyle.Fill };

    public static EditorWindow Window
    {
      // A closed window is disposed, so IsDisposed makes the next access build a new window
      // instead of returning the dead one.
      get { return s_window == null || s_window.IsDisposed ? (s_window = new EditorWindow()) : s_window; }
    }

    EditorWindow()
    {
      Text = "Script Editor";
      Width = 800;
      Height = 600;
      var menu = new MenuStrip();
      menu.Items.Add(Menu("File", Item("New", () => Documents.NewDefaultRhinoScript(true)), Item("Close editor", Close)));
      menu.Items.Add(Menu("Edit", Item("Undo", m_server.Undo), Item("Redo", m_server.Redo), Item("Find", m_server.DisplayFindDialog),
        Item("Replace", m_server.DisplayReplaceDialog), Item("Go to line", m_server.DisplayGotoLineDialog),
        Item("Find next", m_server.FindNext), Item("Find previous", m_server.FindPrevious),
        Item("Remove leading spaces", m_server.RemoveLeadingWhiteSpace), Item("Remove trailing spaces", m_server.RemoveTrailingWhiteSpace),
        Item("Format", m_server.ReformatActiveFile), Item("Clear search marks", m_server.ClearAllSearchMarkers)));
      menu.Items.Add(Menu("Script", Item("Run", () => m_server.RunScript()), Item("Debug", () => m_server.RunDebugScript()),
        Item("Toggle break point", m_server.DefaultBreakPointToggle)));
      menu.Items.Add(Menu("Tools", Item("Find in files", () => new FindInFilesResults().Show()),
        Item("Options", () => new OptionsDialog().Show()), Item("Snippets", () => new SnippetBrowser().Show())));
      // The fill panel is added before the menu, so the menu docks first along the top and the
      // panel fills only the space that remains.
      Controls.Add(m_server);
      Controls.Add(menu);
      MainMenuStrip = menu;
      FormClosed += (s, e) => Documents.CloseAllDocuments();
    }

    static ToolStripMenuItem Menu(string text, params ToolStripItem[] items)
    {
      var menu = new ToolStripMenuItem(text);
      menu.DropDownItems.AddRange(items);
      return menu;
    }

    static ToolStripItem Item(string text, Action action)
    {
      // The click handler ignores its sender and arguments and just runs the action.
      return new ToolStripMenuItem(text, null, (s, e) => action());
    }
  }
}
