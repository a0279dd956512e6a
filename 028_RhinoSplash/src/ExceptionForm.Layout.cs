using System;
using System.Drawing;
using System.Windows.Forms;

namespace RhinoSplash
{
  partial class ExceptionForm
  {
    /// <summary>
    /// The layout the form's resources leave out: label on top, a read-only scrolling text box
    /// filling the rest.
    /// </summary>
    protected override void OnLoad(EventArgs e)
    {
      ClientSize = new Size(520, 320);
      label1.SetBounds(8, 8, 500, 20);
      textBox1.Multiline = true;
      textBox1.ReadOnly = true;
      textBox1.ScrollBars = ScrollBars.Both;
      textBox1.SetBounds(8, 32, 504, 280);
      textBox1.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
      base.OnLoad(e);
    }
  }
}
