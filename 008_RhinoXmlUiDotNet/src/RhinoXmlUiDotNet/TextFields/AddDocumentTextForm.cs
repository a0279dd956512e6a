/*
 * A fixed-size dialog that asks for a key and a value. It lays out two labelled text boxes in a
 * two-column table, with OK and Cancel spanning the row below them. The caller shows it modally
 * and then reads the entries through GetKeyValue, which trims both and accepts only a non-blank
 * key.
 */
using System.Drawing;
using System.Windows.Forms;
using Rhino.UI;

namespace RhinoXmlUiDotNet.TextFields
{
  /// <summary>
  /// Asks for a key and its value (document text, or user text of an object).
  /// </summary>
  class AddDocumentTextForm : Form
  {
    readonly TextBox m_key = new TextBox { Name = "m_key", Width = 200 };
    readonly TextBox m_value = new TextBox { Name = "m_value", Width = 200 };

    public AddDocumentTextForm()
    {
      Text = Localization.LocalizeString("Add Document Text", 477);
      FormBorderStyle = FormBorderStyle.FixedDialog;
      MaximizeBox = false;
      MinimizeBox = false;
      ShowInTaskbar = false;
      var ok = new Button { Text = Localization.LocalizeString("OK", 478), DialogResult = DialogResult.OK };
      var cancel = new Button { Text = Localization.LocalizeString("Cancel", 479), DialogResult = DialogResult.Cancel };
      // Two columns: labels in column 0 and boxes in column 1; rows 0 and 1 hold key and value,
      // and row 2 holds the buttons.
      var layout = new TableLayoutPanel { ColumnCount = 2, AutoSize = true, Dock = DockStyle.Fill, Padding = new Padding(6) };
      layout.Controls.Add(new Label { Text = Localization.LocalizeString("Key", 480), AutoSize = true, Anchor = AnchorStyles.Left }, 0, 0);
      layout.Controls.Add(m_key, 1, 0);
      layout.Controls.Add(new Label { Text = Localization.LocalizeString("Value", 481), AutoSize = true, Anchor = AnchorStyles.Left }, 0, 1);
      layout.Controls.Add(m_value, 1, 1);
      var buttons = new FlowLayoutPanel { FlowDirection = FlowDirection.RightToLeft, AutoSize = true, Dock = DockStyle.Fill };
      // With RightToLeft flow the first control added sits at the right edge, so Cancel ends up
      // rightmost with OK to its left.
      buttons.Controls.Add(cancel);
      buttons.Controls.Add(ok);
      layout.Controls.Add(buttons, 0, 2);
      layout.SetColumnSpan(buttons, 2);
      Controls.Add(layout);
      // Enter closes the dialog with OK and Escape with Cancel, through each button's
      // DialogResult.
      AcceptButton = ok;
      CancelButton = cancel;
      ClientSize = new Size(300, 100);
    }

    /// <summary>The key and value typed, trimmed; false when the key is blank.</summary>
    public bool GetKeyValue(out string key, out string value)
    {
      // Trimming means a key of only spaces becomes "" and makes the result false; a value may be
      // empty and still pass, e.g. "  a " and "" give key "a", value "" and true.
      key = m_key.Text.Trim();
      value = m_value.Text.Trim();
      return key.Length > 0;
    }
  }
}
