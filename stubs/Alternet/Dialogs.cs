// Stand-in for the code-editor library's dialogs: plain small windows. The search dialog finds the typed text from
// the selection on (ignoring case); as the replace dialog it replaces the found selection with the typed text and
// finds the next, or replaces every occurrence; the go-to-line dialog moves the caret to the typed line.
using System;
using System.Drawing;
using System.Text.RegularExpressions;
using System.Windows.Forms;
namespace Alternet.Editor.Dialogs
{
  public interface ISearchDialog { void Execute(SyntaxEdit editor, bool replace); }

  public class SearchDialog : Form, ISearchDialog
  {
    public void Execute(SyntaxEdit editor, bool replace)
    {
      var find = new TextBox { Name = "Find", Text = editor.Selection.SelectedText, Dock = DockStyle.Top };
      var next = new Button { Text = "Find next", Dock = DockStyle.Bottom };
      next.Click += (s, e) => editor.Find(true, find.Text);
      Controls.Clear();
      Controls.AddRange(new Control[] { find, next });
      if (replace)
      {
        var with = new TextBox { Name = "Replace with", Dock = DockStyle.Top };
        var one = new Button { Text = "Replace", Dock = DockStyle.Bottom };
        var all = new Button { Text = "Replace all", Dock = DockStyle.Bottom };
        one.Click += (s, e) =>
        {
          if (find.Text.Length > 0 && string.Equals(editor.Selection.SelectedText, find.Text, StringComparison.OrdinalIgnoreCase)) editor.Selection.SelectedText = with.Text;
          editor.Find(true, find.Text);
        };
        all.Click += (s, e) => { if (find.Text.Length > 0) editor.Source?.Edit(Regex.Replace(editor.Text, Regex.Escape(find.Text), with.Text.Replace("$", "$$"), RegexOptions.IgnoreCase)); };
        Controls.AddRange(new Control[] { with, one, all });
        with.BringToFront();
      }
      Text = replace ? "Replace" : "Find";
      ClientSize = new Size(240, replace ? 130 : 60);
      Show();
    }
  }

  public class GotoLineDialog : Form
  {
    public void Execute(SyntaxEdit editor)
    {
      var line = new TextBox { Name = "Line", Text = (editor.Position.Y + 1).ToString(), Dock = DockStyle.Top };
      var go = new Button { Text = "Go", Dock = DockStyle.Bottom };
      go.Click += (s, e) => { if (int.TryParse(line.Text, out var n)) { editor.Position = new Point(0, n - 1); editor.MakeVisible(editor.Position); Close(); } };
      Controls.AddRange(new Control[] { line, go });
      Text = "Go to line";
      ClientSize = new Size(200, 60);
      Show();
    }
  }
}
