/*
 * Hosts a Rhino viewport in a WinForms control. The viewport is created lazily, on first paint or
 * first access to Viewport, with a perspective camera and a zoom fitted to the active document.
 * Painting passes the window handle, device context and native viewport pointer to native drawing
 * code. Resizes update the viewport's screen size, and moving the mouse with the right button held
 * rotates the camera around its target. Outside Rhino the control only paints light grey and
 * ignores mouse moves.
 */
using System;
using System.Windows.Forms;
using Rhino;
using Rhino.Display;
using Rhino.Geometry;
using Rhino.Runtime;
using Rhino.Runtime.InteropWrappers;

namespace RhinoWindows.Forms.Controls
{
  public class ViewportControl : Control
  {
    const int CS_VREDRAW = 0x1;
    const int CS_HREDRAW = 0x2;
    const int CS_OWNDC = 0x20;

    protected override CreateParams CreateParams
    {
      get
      {
        var def = base.CreateParams;
        // CS_OWNDC gives the window its own persistent device context, and the redraw styles
        // repaint the whole window on horizontal or vertical resize.
        def.ClassStyle |= CS_VREDRAW | CS_HREDRAW | CS_OWNDC;
        return def;
      }
    }

    protected override void OnPaint(PaintEventArgs e)
    {
      if (!HostUtils.RunningInRhino)
      {
        e.Graphics.Clear(System.Drawing.Color.LightGray);
        base.OnPaint(e);
        return;
      }

      IntPtr windowHandle = Handle;
      IntPtr hdc = e.Graphics.GetHdc();
      if(m_ptr_viewport == IntPtr.Zero)
        SetupViewport();
      bool rc = UnsafeNativeMethods.CRhinoViewport_Draw(windowHandle, hdc, m_ptr_viewport);
      // Failures are counted over the control's lifetime and the count is never reset. Only the
      // first three failures schedule another paint; the fourth does not.
      if (!rc)
      {
        m_paint_fails++;
        if (m_paint_fails < 4)
          Invalidate();
      }
    }

    protected override void OnResize(EventArgs e)
    {
      // Before the viewport exists nothing is sent; SetupViewport sends the size itself when it
      // creates the viewport.
      if (m_ptr_viewport != IntPtr.Zero)
      {
        var size = ClientSize;
        UnsafeNativeMethods.CRhinoViewport_SetScreenSize(m_ptr_viewport, size.Width, size.Height);
      }
      base.OnResize(e);
    }

    protected override void OnPaintBackground(PaintEventArgs e) { /* ignored to avoid flashing */ }

    protected override void Dispose(bool disposing)
    {
      if (null != m_viewport)
      {
        // The raw pointer is cleared before disposal so that no later paint or resize passes it to
        // native code.
        m_ptr_viewport = IntPtr.Zero;
        m_viewport.Dispose();
        m_viewport = null;
      }
      base.Dispose(disposing);
    }

    RhinoViewport m_viewport;
    int m_paint_fails;
    IntPtr m_ptr_viewport = IntPtr.Zero;

    public ViewportControl()
    {
      // Together with the empty OnPaintBackground, this leaves all drawing to OnPaint.
      SetStyle(ControlStyles.AllPaintingInWmPaint, true);
      // An empty point means there is no previous position, so the first mouse move never rotates.
      PreviousMouseLocation = System.Drawing.Point.Empty;
    }

    void SetupViewport()
    {
      // The viewport is built only once. Outside Rhino it stays null, so Viewport can return null.
      if (m_viewport == null)
      {
        if (HostUtils.RunningInRhino)
        {
          m_viewport = new RhinoViewport();
          m_viewport.SetProjection(DefinedViewportProjection.Perspective, "Perspective", true);
          m_viewport.SetCameraLocation(new Point3d(50, -75, 50), false);
          m_viewport.SetCameraTarget(Point3d.Origin, false);
          var size = ClientSize;
          // An empty client size is replaced with 10x10 so the viewport never gets a zero screen
          // size.
          if (size.IsEmpty)
            size = new System.Drawing.Size(10, 10);
          m_ptr_viewport = Rhino.Runtime.Interop.NativeNonConstPointer(m_viewport);
          UnsafeNativeMethods.CRhinoViewport_SetScreenSize(m_ptr_viewport, size.Width, size.Height);
          // An empty document gets a fixed box from -200 to 200 on each axis; otherwise the view
          // zooms to the extents of the objects.
          if (0 == RhinoDoc.ActiveDoc.Objects.ObjectCount(new Rhino.DocObjects.ObjectEnumeratorSettings()))
            m_viewport.ZoomBoundingBox(new BoundingBox(-200, -200, -200, 200, 200, 200));
          else
            m_viewport.ZoomExtents();
        }
      }
    }

    public RhinoViewport Viewport
    {
      get
      {
        SetupViewport();
        return m_viewport;
      }
    }

    public System.Drawing.Point PreviousMouseLocation { get; private set; }
    protected override void OnMouseMove(MouseEventArgs e)
    {
      if (!HostUtils.RunningInRhino)
        return;
      var location = e.Location;
      // Rotation needs a previous point, an existing viewport and the right button held.
      if (!PreviousMouseLocation.IsEmpty && m_ptr_viewport != IntPtr.Zero && e.Button == MouseButtons.Right)
      {
        Viewport.MouseRotateAroundTarget(PreviousMouseLocation, location);
        Refresh();
      }

      base.OnMouseMove(e);
      // The position is stored on every move, including moves without the right button, so each
      // rotation step runs from the previous move event.
      PreviousMouseLocation = location;
    }
  }
}
