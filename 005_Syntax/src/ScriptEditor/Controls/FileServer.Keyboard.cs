using System.Windows.Forms;
using Alternet.Editor;

namespace ScriptEditor.Controls
{
  internal partial class FileServer
  {
    /// <summary>
    /// The editor's own keys: F5 runs the script, F9 toggles the caret line's break point, F3 and
    /// Shift+F3 find the selected text again. Mapping twice keeps one handler.
    /// </summary>
    void SetupEditorKeyboardMappings(SyntaxEdit editor)
    {
      editor.KeyDown -= EditorKeyDownEvent;
      editor.KeyDown += EditorKeyDownEvent;
    }

    void EditorKeyDownEvent(object sender, KeyEventArgs e)
    {
      switch (e.KeyData)
      {
        case Keys.F5: RunScript(); break;
        case Keys.F9: DefaultBreakPointToggle(); break;
        case Keys.F3: FindNext(); break;
        case Keys.F3 | Keys.Shift: FindPrevious(); break;
        default: return;
      }
      e.Handled = true;
    }
  }
}
