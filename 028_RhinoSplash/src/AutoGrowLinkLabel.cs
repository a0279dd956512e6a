/*
 * A link label that keeps its width and sets its own height to fit its word-wrapped text plus
 * vertical padding. It recomputes the height whenever text, font, padding or size change. Resizing
 * raises a size change that calls back into the resize, so a flag stops that second pass.
 */
using System;
using System.Windows.Forms;
using System.Drawing;

namespace RhinoSplash
{
  internal class AutoGrowLinkLabel : LinkLabel
  {
    public AutoGrowLinkLabel()
    {
      this.AutoSize = false;
    }

    private bool m_Growing; // reentrancy guard...

    public sealed override bool AutoSize {
      get { return base.AutoSize; }
      set { base.AutoSize = value; }
    }

    void ResizeLabel()
    {
      if (m_Growing)
        return;

      try {
        m_Growing = true;
        Size preferredSize;
        
        var clientSize = this.ClientSize;
        // An unbounded height lets MeasureText report the full wrapped height for the current
        // width.
        preferredSize = new Size(clientSize.Width, int.MaxValue);
        preferredSize = TextRenderer.MeasureText(
            this.Text,
            this.Font,
            preferredSize,
            TextFormatFlags.WordBreak);
        // Setting ClientSize raises OnSizeChanged, which re-enters ResizeLabel and returns at once
        // because m_Growing is still true.
        this.ClientSize = new Size(this.ClientSize.Width, preferredSize.Height + this.Padding.Vertical);
      }
      finally {
        m_Growing = false;
      }
    }

    protected override void OnPaddingChanged(EventArgs e)
    {
      base.OnPaddingChanged(e);
      ResizeLabel();
    }

    protected override void OnTextChanged(EventArgs e)
    {
      base.OnTextChanged(e);
      ResizeLabel();
    }

    protected override void OnFontChanged(EventArgs e)
    {
      base.OnFontChanged(e);
      ResizeLabel();
    }

    protected override void OnSizeChanged(EventArgs e)
    {
      base.OnSizeChanged(e);
      ResizeLabel();
    }
  }
}
