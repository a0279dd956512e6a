/*
 * Lists the option pages by name; picking one shows its description and docks its control in the
 * panel, replacing the previous page. OK saves every page, shown or not, then closes.
 */
using System.Windows.Forms;
using ScriptEditor.Controls;

namespace ScriptEditor.Forms
{
  /// <summary>
  /// The editor's options: a list of pages, the picked page beside it; OK saves every page.
  /// </summary>
  class OptionsDialog : Form
  {
    readonly IScriptEditorOptionPage[] m_pages = { new BaseOptions(), new HelpOptions() };
    readonly Panel m_page = new Panel { Dock = DockStyle.Fill };
    readonly Label m_description = new Label { Dock = DockStyle.Top };

    public OptionsDialog()
    {
      Text = "Options";
      Width = 500;
      Height = 300;
      var list = new ListBox { Dock = DockStyle.Left, Width = 140 };
      foreach (var page in m_pages)
        list.Items.Add(page.Name);
      list.SelectedIndexChanged += (s, e) => ShowPage(m_pages[list.SelectedIndex]);
      var ok = new Button { Text = "OK", Dock = DockStyle.Bottom };
      ok.Click += (s, e) => { foreach (var page in m_pages) page.SaveSettings(); Close(); };
      // The fill panel comes first, so the button, list and description dock before it and it
      // takes the remaining space.
      Controls.AddRange(new Control[] { m_page, m_description, list, ok });
      // Set after the handler is attached, so the handler fires and the first page shows on
      // opening.
      list.SelectedIndex = 0;
    }

    void ShowPage(IScriptEditorOptionPage page)
    {
      m_description.Text = page.Description;
      m_page.Controls.Clear();
      var control = page.Page;
      control.Dock = DockStyle.Fill;
      m_page.Controls.Add(control);
    }
  }
}
