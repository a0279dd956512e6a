/*
 * Lets the user pick a block of screen pixels. Call SetGrabSize before showing the form, because
 * OnLoad places the magnifier only if it already exists. Mouse move, mouse down and key down all
 * go through Track. Track moves the tracking frame onto the cursor, copies the pixels under it
 * from the desktop snapshot into GrabBitmap, and redraws them enlarged on a grid in the magnifier
 * form. GrabBitmap holds the last grab for the caller.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Rhino.Runtime;
using Rhino.UI.Controls;
namespace RhinoXmlUiDotNet
{
  /// <summary>
  /// Borderless form stretched over the whole virtual desktop. It shows a picture of the desktop
  /// taken before it opens (where the transparency key lets nothing through, as under Mono on X11)
  /// while it drives the tracking frame and the magnified image; grabs read from that picture.
  /// </summary>
  class VirtualDesktopMaskForm : Form
  {
    /// <summary>
    /// Each grabbed pixel becomes a ZoomScale-by-ZoomScale cell, so an 8x8 grab gives a 120x120
    /// magnifier image.
    /// </summary>
    const int ZoomScale = 15;

    ScreenGrabTrackingForm TrackingForm;

    ToolBarControlDragItemImage DragImageForm;
    Bitmap m_Desktop;
    public VirtualDesktopMaskForm()
    {
      Color color = Color.FromArgb(2, 4, 6);
      BackColor = color;
      TransparencyKey = color;
      InitializeComponent();
      // The form is resized to the virtual desktop before the snapshot is taken, so the bitmap
      // covers every monitor and not the 18x18 designer size.
      CheckSize();
      m_Desktop = new Bitmap(Width, Height);
      using (var gfx = Graphics.FromImage(m_Desktop))
        gfx.CopyFromScreen(Location, Point.Empty, Size);
      BackgroundImage = m_Desktop;
      TrackingForm = new ScreenGrabTrackingForm();
    }
    public Bitmap GrabBitmap { get; private set; }
    public void SetGrabSize(Size size)
    {
      // Only the first call creates the magnifier and GrabBitmap. Later calls change only the
      // frame size, and GrabBitmap keeps the size from the first call.
      if( DragImageForm == null)
      {
        Bitmap dragBitmap = new Bitmap(size.Width * ZoomScale, size.Height * ZoomScale, System.Drawing.Imaging.PixelFormat.Format32bppArgb);
        using(var gfx = Graphics.FromImage(dragBitmap))
        {
          gfx.Clear(Color.Transparent);
        }
        DragImageForm = new ToolBarControlDragItemImage(dragBitmap);
        GrabBitmap = new Bitmap(size.Width, size.Height, System.Drawing.Imaging.PixelFormat.Format32bppArgb);
      }
      // The frame is two pixels larger than the grab, and Track shifts it by -1,-1, so a one-pixel
      // border surrounds the grabbed block. Example: an 8x8 grab gives a 10x10 frame.
      size.Width += 2;
      size.Height += 2;
      TrackingForm.DragSize = size;
    }

    protected override void OnLoad(EventArgs e)
    {
      base.OnLoad(e);
      Point pt = Cursor.Position;
      TrackingForm.Location = pt;
      TrackingForm.Show(this);

      if(DragImageForm != null)
      {
        // Places the magnifier below and to the right of the frame at the cursor.
        pt.Offset(TrackingForm.DragSize.Width + 2, TrackingForm.Height + 2);
        DragImageForm.Location = pt;
        DragImageForm.Show(this);
        DragImageForm.Opacity = 100;
      }
    }

    public void Track(Point location)
    {
      try
      {
        // The screen point positions the frame. The client point `location` indexes the snapshot.
        Point screenlocation = this.PointToScreen(location);

        Point pt = screenlocation;
        pt.Offset(-1, -1);
        TrackingForm.Location = pt;

        if (DragImageForm != null && DragImageForm.BackgroundImage != null)
        {
          using (var gfxScreen = Graphics.FromImage(GrabBitmap))
          {
            // Copies a block the size of GrabBitmap from the snapshot, with its top-left corner at
            // the cursor.
            gfxScreen.DrawImage(m_Desktop, new Rectangle(Point.Empty, GrabBitmap.Size), new Rectangle(location, GrabBitmap.Size), GraphicsUnit.Pixel);
          }
          using (var gfxDragBmp = Graphics.FromImage(DragImageForm.BackgroundImage))
          {
            for (int j = 0; j < GrabBitmap.Height; j++)
            {
              for (int i = 0; i < GrabBitmap.Width; i++)
              {
                // Each pixel is read with GetPixel and fills its cell with a solid brush, so the
                // work grows with grab width times height.
                using (var brush = new SolidBrush(GrabBitmap.GetPixel(i, j)))
                {
                  gfxDragBmp.FillRectangle(brush, i * ZoomScale, j * ZoomScale, ZoomScale, ZoomScale);
                }
              }
            }
            // Lines at every multiple of ZoomScale separate the cells. The closing rectangle draws
            // the right and bottom edges, which have no grid line of their own.
            for (int j = 0; j < GrabBitmap.Height; j++)
            {
              for (int i = 0; i < GrabBitmap.Width; i++)
              {
                gfxDragBmp.DrawLine(Pens.Black, 0, j * ZoomScale, DragImageForm.BackgroundImage.Width, j * ZoomScale);
                gfxDragBmp.DrawLine(Pens.Black, i * ZoomScale, 0, i * ZoomScale, DragImageForm.BackgroundImage.Height);
              }
            }
            gfxDragBmp.DrawRectangle(Pens.Black, 0, 0, DragImageForm.BackgroundImage.Width - 1, DragImageForm.BackgroundImage.Height - 1);
          }
          // By default the magnifier sits 3 pixels past the frame, which already includes its
          // 2-pixel border, on each axis. It flips to the other side if it would cross the right
          // or bottom edge of the screen under the cursor. Example: right edge 1920, pt.X 1800,
          // frame width 10, magnifier width 120 gives 1800 + 13 + 120 = 1933, so nudge.X becomes
          // -122 and the magnifier is placed at x = 1678.
          Point nudge = new Point(TrackingForm.DragSize.Width + 3, TrackingForm.DragSize.Height + 3);
          var currentScreen = Screen.FromPoint(screenlocation);
          if (pt.X + nudge.X + DragImageForm.Width > currentScreen.Bounds.Right)
          {
            nudge.X = -(DragImageForm.Width + 2);
          }
          if (pt.Y + nudge.Y + DragImageForm.Height > currentScreen.Bounds.Bottom)
          {
            nudge.Y = -(DragImageForm.Height + 2);
          }
          pt.Offset(nudge);
          DragImageForm.Location = pt;
          DragImageForm.Refresh();
        }
      }
      catch (Exception ex)
      {
        // Errors are reported through Rhino instead of escaping the mouse and key handlers.
        HostUtils.ExceptionReport(ex);
      }
    }

    protected override void OnMouseMove(MouseEventArgs e)
    {
      base.OnMouseMove(e);
      Track(e.Location);
    }
    protected override void OnMouseDown(MouseEventArgs e)
    {
      Track(e.Location);
      base.OnMouseDown(e);
    }
    protected override void OnKeyDown(KeyEventArgs e)
    {
      // Key events carry no position, so the current cursor position is converted to client
      // coordinates.
      Point formPoint = this.PointToClient(Cursor.Position);
      Track(formPoint);
      base.OnKeyDown(e);
    }
    protected override void OnShown(EventArgs e)
    {
      base.OnShown(e);
      if (Visible)
        CheckSize();
    }
    protected void CheckSize()
    {
      // Spans all monitors. This runs in the constructor and again when the form is shown.
      Location = SystemInformation.VirtualScreen.Location;
      Size = SystemInformation.VirtualScreen.Size;
    }

    /// <summary>
    /// This form owns the tracking frame, the magnified image form, GrabBitmap and the desktop
    /// picture, and disposes all four.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
      if(disposing)
      {
        if (components != null)
          components.Dispose();
        if (TrackingForm != null)
        {
          TrackingForm.Dispose();
          TrackingForm = null;
        }
        if (DragImageForm != null)
        {
          DragImageForm.Dispose();
          DragImageForm = null;
        }
        if (GrabBitmap != null)
        {
          GrabBitmap.Dispose();
          GrabBitmap = null;
        }
        if (m_Desktop != null)
          m_Desktop.Dispose();
      }
      base.Dispose(disposing);
    }
    private System.ComponentModel.IContainer components = null;
    private void InitializeComponent()
    {
      this.SuspendLayout();
      // 
      // VirtualDesktopMaskForm
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(2)))), ((int)(((byte)(4)))), ((int)(((byte)(6)))));
      this.ClientSize = new System.Drawing.Size(18, 18);
      this.Cursor = System.Windows.Forms.Cursors.Cross;
      this.DoubleBuffered = true;
      this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
      this.MaximizeBox = false;
      this.MinimizeBox = false;
      this.Name = "VirtualDesktopMaskForm";
      this.ShowIcon = false;
      this.ShowInTaskbar = false;
      this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
      this.Text = "ScreenGrabTrackingForm";
      this.TransparencyKey = System.Drawing.Color.FromArgb(((int)(((byte)(2)))), ((int)(((byte)(4)))), ((int)(((byte)(6)))));
      this.ResumeLayout(false);

    }
  }
}
