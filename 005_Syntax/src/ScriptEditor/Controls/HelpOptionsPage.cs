/*
 * Shows four help settings as labelled text boxes in a two-column table, each filled from
 * PersistentSettings when the page is built; edits reach the settings only when SaveSettings runs.
 */
using System.Windows.Forms;
using Utility;

namespace ScriptEditor.Controls
{
  /// <summary>
  /// The help options: the script help file, the language reference address and a custom help entry.
  /// </summary>
  class HelpOptionsPage : UserControl
  {
    readonly TextBox m_help_path = new TextBox { Name = "RhinoScriptHelpPath" };
    readonly TextBox m_msdn_url = new TextBox { Name = "MSDNHelpUrl" };
    readonly TextBox m_custom_path = new TextBox { Name = "CustomHelpPath" };
    readonly TextBox m_custom_tag = new TextBox { Name = "CustomHelpTag" };

    public HelpOptionsPage()
    {
      var table = new TableLayoutPanel { Dock = DockStyle.Fill, ColumnCount = 2 };
      Add(table, "Help file", m_help_path, PersistentSettings.RhinoScriptHelpPath);
      Add(table, "Language reference", m_msdn_url, PersistentSettings.MSDNHelpUrl);
      Add(table, "Custom help file", m_custom_path, PersistentSettings.CustomHelpPath);
      Add(table, "Custom help name", m_custom_tag, PersistentSettings.CustomHelpTag);
      Controls.Add(table);
    }

    /// <summary>
    /// The label is added before its box, so together they fill one row of the two-column table
    /// with the label on the left; the box is docked to fill its cell.
    /// </summary>
    static void Add(TableLayoutPanel table, string label, TextBox box, string value)
    {
      box.Text = value;
      box.Dock = DockStyle.Fill;
      table.Controls.Add(new Label { Text = label, AutoSize = true });
      table.Controls.Add(box);
    }

    public void SaveSettings()
    {
      // Every box is written back as it stands, including unchanged ones and empty text.
      PersistentSettings.RhinoScriptHelpPath = m_help_path.Text;
      PersistentSettings.MSDNHelpUrl = m_msdn_url.Text;
      PersistentSettings.CustomHelpPath = m_custom_path.Text;
      PersistentSettings.CustomHelpTag = m_custom_tag.Text;
    }
  }
}
