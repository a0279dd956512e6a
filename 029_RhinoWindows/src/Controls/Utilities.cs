using System;
using System.Drawing;

namespace RhinoWindows.Controls
{
  static class Utilities
  {
    /// <summary>
    /// Moves and sizes the window; repainting follows the flags.
    /// </summary>
    public static void MoveWindow(IntPtr hwnd, Rectangle rect, bool repaint, bool repaintBorder)
    {
      var control = System.Windows.Forms.Control.FromHandle(hwnd);
      if (control == null)
        return;
      control.Bounds = rect;
      if (repaint)
        control.Invalidate(repaintBorder);
    }
  }
}
