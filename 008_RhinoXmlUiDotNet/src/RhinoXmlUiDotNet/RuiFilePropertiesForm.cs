/*
 * Shows a read-only snapshot of a workspace file's properties and counts, read once when the form
 * is built, in a two-column table that the auto-sized form wraps.
 */
using System.Drawing;
using System.Windows.Forms;
using Rhino.UI;

namespace RhinoXmlUiDotNet
{
  /// <summary>Shows a workspace file's properties: name, alias, folder, state and what it holds.</summary>
  sealed class RuiFilePropertiesForm : Form
  {
    public RuiFilePropertiesForm(RuiFile file)
    {
      Text = Localization.LocalizeString("File Properties", 523);
      FormBorderStyle = FormBorderStyle.FixedDialog;
      StartPosition = FormStartPosition.CenterParent;
      ShowInTaskbar = MinimizeBox = MaximizeBox = false;
      AutoSize = true;
      // GrowAndShrink makes the form take the table's size, so the window fits however many rows
      // there are.
      AutoSizeMode = AutoSizeMode.GrowAndShrink;
      var layout = new TableLayoutPanel { ColumnCount = 2, AutoSize = true, Padding = new Padding(8) };
      Add(layout, Localization.LocalizeString("File name", 524), file.FileName);
      Add(layout, Localization.LocalizeString("Alias", 525), file.FileAlias);
      Add(layout, Localization.LocalizeString("Folder", 526), file.FileFolder);
      Add(layout, Localization.LocalizeString("Modified", 527), file.IsModified ? Localization.LocalizeString("Yes", 528) : Localization.LocalizeString("No", 529));
      Add(layout, Localization.LocalizeString("Macros", 530), file.Macros.Count.ToString());
      Add(layout, Localization.LocalizeString("Toolbars", 531), file.ToolBars.Count.ToString());
      Add(layout, Localization.LocalizeString("Toolbar groups", 532), file.ToolBarGroups.Count.ToString());
      Add(layout, Localization.LocalizeString("Menus", 533), file.Menus.Count.ToString());
      var ok = new Button { Text = Localization.LocalizeString("OK", 534), DialogResult = DialogResult.OK };
      layout.Controls.Add(ok, 1, layout.RowCount++);
      Controls.Add(layout);
      // One button serves both roles, so Enter and Esc each close the form with OK.
      AcceptButton = CancelButton = ok;
    }

    static void Add(TableLayoutPanel layout, string label, string value)
    {
      layout.Controls.Add(new Label { Text = label, AutoSize = true }, 0, layout.RowCount);
      // A zero height means no height limit, so a long value such as a folder path wraps at 400
      // pixels and grows downwards; null shows as empty.
      layout.Controls.Add(new Label { Text = value ?? string.Empty, AutoSize = true, MaximumSize = new Size(400, 0) }, 1, layout.RowCount++);
    }
  }
}
