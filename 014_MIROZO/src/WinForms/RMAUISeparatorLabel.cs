using System;
using System.Drawing;
using System.Windows.Forms;

namespace MIROZO.WinForms
{
  /// <summary>
  /// A heading label for dialog sections: its text followed by an etched line to the right edge.
  /// </summary>
  public class RMAUISeparatorLabel : Label
  {
    /// <summary>When set, the label is at least as wide as its text.</summary>
    public bool AutoSizeMinimumWidth { get; set; }

    /// <summary>When set, the text is drawn in the highlight colour.</summary>
    public bool RMAUI_UseSpecialColor
    {
      get { return m_bUseSpecialColor; }
      set
      {
        m_bUseSpecialColor = value;
        ForeColor = value ? SystemColors.HotTrack : SystemColors.ControlText;
      }
    }
    bool m_bUseSpecialColor;

    protected override void OnTextChanged(EventArgs e)
    {
      base.OnTextChanged(e);
      if (AutoSizeMinimumWidth)
        MinimumSize = new Size(TextRenderer.MeasureText(Text, Font).Width, 0);
    }

    protected override void OnPaint(PaintEventArgs e)
    {
      base.OnPaint(e);
      int textWidth = string.IsNullOrEmpty(Text) ? 0 : TextRenderer.MeasureText(e.Graphics, Text, Font).Width;
      int y = ClientSize.Height / 2;
      if (textWidth < ClientSize.Width)
      {
        e.Graphics.DrawLine(SystemPens.ControlDark, textWidth, y, ClientSize.Width - 1, y);
        e.Graphics.DrawLine(SystemPens.ControlLightLight, textWidth, y + 1, ClientSize.Width - 1, y + 1);
      }
    }

    protected override void OnResize(EventArgs e)
    {
      base.OnResize(e);
      Invalidate();
    }
  }
}
