/*
 * A fixed-size dialog with one spin box for a text size and OK/Cancel buttons. The caller sets
 * TextHeight before showing it and reads TextHeight afterwards. The box's own Minimum and Maximum
 * keep anything typed or spun within 6 to 72.
 */
using System.Drawing;
using System.Windows.Forms;
using Rhino.UI;

namespace RhinoXmlUiDotNet.TextFields
{
  /// <summary>
  /// Asks for the point size of the text panel's edit box.
  /// </summary>
  class SetTextSizeForm : Form
  {
    readonly NumericUpDown m_size = new NumericUpDown { Name = "m_size", Minimum = 6, Maximum = 72, Width = 60 };

    public SetTextSizeForm()
    {
      Text = Localization.LocalizeString("Set Edit Text Size", 482);
      FormBorderStyle = FormBorderStyle.FixedDialog;
      MaximizeBox = false;
      MinimizeBox = false;
      ShowInTaskbar = false;
      var ok = new Button { Text = Localization.LocalizeString("OK", 483), DialogResult = DialogResult.OK };
      var cancel = new Button { Text = Localization.LocalizeString("Cancel", 484), DialogResult = DialogResult.Cancel };
      var layout = new TableLayoutPanel { ColumnCount = 2, AutoSize = true, Dock = DockStyle.Fill, Padding = new Padding(6) };
      layout.Controls.Add(new Label { Text = Localization.LocalizeString("Text size", 485), AutoSize = true, Anchor = AnchorStyles.Left }, 0, 0);
      layout.Controls.Add(m_size, 1, 0);
      var buttons = new FlowLayoutPanel { FlowDirection = FlowDirection.RightToLeft, AutoSize = true, Dock = DockStyle.Fill };
      buttons.Controls.Add(cancel);
      buttons.Controls.Add(ok);
      // The button panel takes row 1 and spans both columns, under the label and the spin box.
      layout.Controls.Add(buttons, 0, 1);
      layout.SetColumnSpan(buttons, 2);
      Controls.Add(layout);
      AcceptButton = ok;
      CancelButton = cancel;
      ClientSize = new Size(220, 70);
    }

    /// <summary>The size in points; a value outside 6 to 72 is taken as the nearest of them.</summary>
    public int TextHeight
    {
      // Value is a decimal; the cast drops any fraction.
      get { return (int)m_size.Value; }
      // Clamping comes first because assigning a NumericUpDown a Value outside Minimum..Maximum
      // throws ArgumentOutOfRangeException; e.g. 100 gives Min(72, 100) = 72, and 2 gives Max(6,
      // 2) = 6.
      set { m_size.Value = System.Math.Max(m_size.Minimum, System.Math.Min(m_size.Maximum, value)); }
    }
  }
}
