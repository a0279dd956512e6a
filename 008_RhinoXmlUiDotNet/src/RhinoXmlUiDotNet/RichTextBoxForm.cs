/*
 * Shows text in a modal read-only window that DisplayText creates, shows and disposes in one call.
 */
using System.Drawing;
using System.Windows.Forms;
using Rhino.UI;

namespace RhinoXmlUiDotNet
{
  /// <summary>Shows a text (a log, say) read-only in a resizable window with a Close button.</summary>
  sealed class RichTextBoxForm : Form
  {
    /// <summary>
    /// Private, so windows come only through DisplayText.
    /// </summary>
    RichTextBoxForm(string title, string text)
    {
      Text = title;
      StartPosition = FormStartPosition.CenterParent;
      ShowInTaskbar = MinimizeBox = false;
      ClientSize = new Size(520, 360);
      // With wrapping off, long lines scroll sideways instead of breaking, which keeps log lines
      // intact.
      var box = new RichTextBox { Dock = DockStyle.Fill, ReadOnly = true, Text = text, WordWrap = false };
      var close = new Button { Text = Localization.LocalizeString("Close", 517), DialogResult = DialogResult.Cancel, Dock = DockStyle.Bottom };
      Controls.Add(box);
      Controls.Add(close);
      CancelButton = close;
    }

    public static void DisplayText(IWin32Window owner, string title, string text)
    {
      using (var form = new RichTextBoxForm(title, text))
        form.ShowDialog(owner);
    }
  }
}
