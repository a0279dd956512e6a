/*
 * Shows a dragged toolbar item as a borderless, semi-transparent window that does not take focus
 * when shown. The window paints the given bitmap over a key color that the form treats as
 * transparent. When DragWithNotSymbol is set, it overlays a red circle with a diagonal bar.
 * Setting the property repaints at once, and the bitmap must be assigned before
 * InitializeComponent runs because that method sizes the form from it.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Rhino.ApplicationSettings;

#pragma warning disable 1591

namespace Rhino.UI.Controls
{
  /// <summary>
  /// An Image window that displays a 'No icon' image when DragWithNotSymbol is set to True.
  /// </summary>
  internal sealed class ToolBarControlDragItemImage : Form
  {
    bool m_bDragWithNotSymbol;

    public ToolBarControlDragItemImage(Bitmap bitmap)
    {
      if (bitmap == null)
        throw new ArgumentNullException("bitmap");
      if (bitmap.Width < 1 || bitmap.Height < 1)
        throw new ArgumentException("Width and height must be greater than 0", "bitmap");

      // Must precede InitializeComponent, which reads BackgroundImage.Size.
      BackgroundImage = bitmap;

      SetStyle(ControlStyles.ResizeRedraw | ControlStyles.OptimizedDoubleBuffer, true);
      SetStyle(ControlStyles.Selectable, false);

      InitializeComponent();

      // Whole-window opacity comes from the settings; separately, pixels painted in
      // TransparentColor are see-through.
      Opacity = RuiSettings.DragOpacity;
      TransparencyKey = TransparentColor;
    }

    protected override bool ShowWithoutActivation
    {
      get { return true; }
    }

    protected override void OnLoad(EventArgs e)
    {
      base.OnLoad(e);
      // Adjust form size to match the bitmap
      if (!Size.Equals(BackgroundImage.Size))
        Size = BackgroundImage.Size;
    }

    static Color TransparentColor
    {
      get { return Color.FromArgb(255, 1, 2, 3); }
    }

    protected override void OnPaint(PaintEventArgs e)
    {
      if (BackgroundImage == null)
        base.OnPaint(e);
      else
      {
        // Clearing to the key color makes areas the bitmap does not cover see-through, as are
        // bitmap pixels of exactly that color.
        e.Graphics.Clear(TransparentColor);
        e.Graphics.DrawImage(BackgroundImage, ClientRectangle.Location);
      }

      if (DragWithNotSymbol)
      {
        var rc = ClientRectangle;
        RectangleF layout = rc;
        // Builds the largest circle in a square of the shorter side, inset 1 pixel: for a 32x20
        // client that is a square at (1, 1) of side 18, radius 9, center (10, 10).
        var nSize = (float)Math.Min(layout.Width, layout.Height);
        layout.Width = nSize;
        layout.Height = nSize;
        layout.Inflate(-1, -1);
        var radius = (float)(layout.Width * 0.5);
        layout.Width = radius * 2;
        layout.Height = radius * 2;
        var center = new Rhino.Geometry.Point2d(layout.X + layout.Width * 0.5, layout.Y + layout.Height * 0.5);
        layout.Location = new Point((int)(center.X - radius), ((int)(center.Y - radius)));
        var pt = new Rhino.Geometry.Point2d(layout.Left, layout.Top);
        // The bar follows the direction from the center toward the square's top-left corner, so it
        // runs from upper left to lower right: (3.6, 3.6) to (16.4, 16.4) in the example.
        var vec = pt - center;
        vec.Unitize();
        var line_pt0 = center - vec * radius;
        var line_pt1 = center + vec * radius;
        e.Graphics.DrawEllipse(Pens.Red, layout);
        // A second circle 1 pixel further in, and the line repeated at x offsets of -1 and +1,
        // thicken the symbol.
        layout.Inflate(-1, -1);
        e.Graphics.DrawEllipse(Pens.Red, layout);
        e.Graphics.DrawLine(Pens.Red, (float)line_pt0.X, (float)line_pt0.Y, (float)line_pt1.X, (float)line_pt1.Y);
        e.Graphics.DrawLine(Pens.Red, (float)line_pt0.X + 1, (float)line_pt0.Y, (float)line_pt1.X + 1, (float)line_pt1.Y);
        e.Graphics.DrawLine(Pens.Red, (float)line_pt0.X - 1, (float)line_pt0.Y, (float)line_pt1.X - 1, (float)line_pt1.Y);
      }
    }

    private void InitializeComponent()
    {
      AutoScaleDimensions = new SizeF(6, 13);
      AutoScaleMode = AutoScaleMode.Font;
      AutoValidate = AutoValidate.EnableAllowFocusChange;
      BackColor = SystemColors.Window;
      ControlBox = false;
      DoubleBuffered = true;
      ForeColor = SystemColors.WindowText;
      FormBorderStyle = FormBorderStyle.None;
      MaximizeBox = false;
      MinimizeBox = false;
      Name = "TestToolTipForm";
      ShowIcon = false;
      ShowInTaskbar = false;
      StartPosition = FormStartPosition.Manual;
      Size = BackgroundImage.Size;
    }

    public bool DragWithNotSymbol
    {
      get { return m_bDragWithNotSymbol; }
      set
      {
        // Repaints only on an actual change.
        if (m_bDragWithNotSymbol != value)
        {
          m_bDragWithNotSymbol = value;
          Refresh();
        }
      }
    }
  }
}
