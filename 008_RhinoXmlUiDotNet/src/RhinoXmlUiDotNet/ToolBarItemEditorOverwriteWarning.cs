using System.Drawing;
using System.Windows.Forms;
using Rhino.UI;

namespace RhinoXmlUiDotNet
{
  /// <summary>
  /// Asks how to apply the edit of a macro that other buttons and menu items use: Yes changes every user of the
  /// macro, No only the item being edited, Cancel goes back to the editor.
  /// </summary>
  sealed class ToolBarItemEditorOverwriteWarning : Form
  {
    public ToolBarItemEditorOverwriteWarning(string macroName, int toolBarItemCount, int menuItemCount)
    {
      Text = Localization.LocalizeString("Macro Used Elsewhere", 518);
      FormBorderStyle = FormBorderStyle.FixedDialog;
      StartPosition = FormStartPosition.CenterParent;
      ShowInTaskbar = MinimizeBox = MaximizeBox = false;
      AutoSize = true;
      AutoSizeMode = AutoSizeMode.GrowAndShrink;
      var layout = new FlowLayoutPanel { FlowDirection = FlowDirection.TopDown, AutoSize = true, Padding = new Padding(8) };
      layout.Controls.Add(new Label
      {
        AutoSize = true,
        MaximumSize = new Size(420, 0),
        Text = string.Format(Localization.LocalizeString("The macro \"{0}\" is used by {1} toolbar button(s) and {2} menu item(s).\n\nYes changes all of them, No changes only this item.", 519),
                             macroName, toolBarItemCount, menuItemCount)
      });
      var buttons = new FlowLayoutPanel { AutoSize = true };
      var cancel = new Button { Text = Localization.LocalizeString("Cancel", 520), DialogResult = DialogResult.Cancel };
      buttons.Controls.Add(new Button { Text = Localization.LocalizeString("Yes", 521), DialogResult = DialogResult.Yes });
      buttons.Controls.Add(new Button { Text = Localization.LocalizeString("No", 522), DialogResult = DialogResult.No });
      buttons.Controls.Add(cancel);
      layout.Controls.Add(buttons);
      Controls.Add(layout);
      CancelButton = cancel;
    }
  }
}
