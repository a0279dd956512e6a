/*
 * Borderless helper window drawn as a magenta frame that marks the area being grabbed. Its
 * background is the transparency-key colour, so the inside shows through wherever the key is
 * honoured. DragSize sets the frame size, and CheckSize applies it when the value is set and again
 * when the form is shown.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace RhinoXmlUiDotNet
{
  class ScreenGrabTrackingForm : Form
  {
    protected override CreateParams CreateParams
    {
      get { var cp = base.CreateParams; cp.ExStyle |= 0x08000000; return cp; }
    }
    public ScreenGrabTrackingForm()
    {
      // Keeps the form out of focus selection, so the window under it keeps handling input.
      SetStyle(ControlStyles.Selectable, false);

      InitializeComponent();
    }

    Size m_DragSize = Size.Empty;
    public Size DragSize
    {
      get { return m_DragSize; }
      set
      {
        m_DragSize = value;
        CheckSize();
      }
    }
    protected override void OnPaint(PaintEventArgs e)
    {
      base.OnPaint(e);
      // Width - 1 and Height - 1 keep the right and bottom edges of the outline inside the client
      // area.
      e.Graphics.DrawRectangle(Pens.Magenta, 0, 0, Width - 1, Height - 1);
    }
    protected override void OnShown(EventArgs e)
    {
      base.OnShown(e);
      if (Visible)
        CheckSize();
    }
    protected void CheckSize()
    {
      Size curr = DragSize;
      // An empty DragSize leaves the form at its designer size of 284x262.
      if (!curr.IsEmpty)
      {
        if (!Size.Equals(DragSize))
        {
          Size = DragSize;
          Refresh();
        }
      }
    }

    protected override void Dispose(bool disposing)
    {
      if (disposing && (components != null))
      {
        components.Dispose();
      }
      base.Dispose(disposing);
    }
    private System.ComponentModel.IContainer components = null;
    private void InitializeComponent()
    {
      this.SuspendLayout();
      // 
      // ScreenGrabTrackingForm
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(2)))), ((int)(((byte)(4)))), ((int)(((byte)(6)))));
      this.ClientSize = new System.Drawing.Size(284, 262);
      this.ControlBox = false;
      this.Cursor = System.Windows.Forms.Cursors.Cross;
      this.DoubleBuffered = true;
      this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
      this.MaximizeBox = false;
      this.MinimizeBox = false;
      this.Name = "ScreenGrabTrackingForm";
      this.ShowIcon = false;
      this.ShowInTaskbar = false;
      this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
      this.Text = "VirtualDesktopMaskForm";
      this.TransparencyKey = System.Drawing.Color.FromArgb(((int)(((byte)(2)))), ((int)(((byte)(4)))), ((int)(((byte)(6)))));
      this.ResumeLayout(false);

    }
  }
}
