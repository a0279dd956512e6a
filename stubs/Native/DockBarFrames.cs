// Stand-in for the host's dock-bar frames: a visible dock bar shows its content in a tool window of its own, at its
// float position when floating, else at its side of the screen (the host stand-in has no main window to dock into);
// the window's close box hides the bar.
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace MIROZO.UI
{
  static class DockBarFrames
  {
    static readonly Dictionary<MRhinoUiDockBar, Form> g_frames = new Dictionary<MRhinoUiDockBar, Form>();

    internal static Form Frame(MRhinoUiDockBar bar)
    {
      Form frame;
      return g_frames.TryGetValue(bar, out frame) ? frame : null;
    }

    /// <summary>Shows or hides the bar's window as the bar's state says.</summary>
    internal static void Sync(MRhinoUiDockBar bar)
    {
      Form frame = Frame(bar);
      if (!bar.m_bVisible || null == bar.m_Control)
      {
        if (null != frame) frame.Hide();
        return;
      }
      if (null == frame)
      {
        frame = new Form { FormBorderStyle = FormBorderStyle.SizableToolWindow, ShowInTaskbar = false, StartPosition = FormStartPosition.Manual };
        frame.FormClosing += (s, e) =>
        {
          if (e.CloseReason != CloseReason.UserClosing) return;
          e.Cancel = true;
          MRhinoDockBarManager.ShowDockBar(bar.DockBarID, false, false);
        };
        g_frames[bar] = frame;
      }
      frame.Text = bar.DockBarName;
      if (bar.m_Control.Parent != frame)
        frame.Controls.Add(bar.m_Control);
      bar.m_Control.Location = Point.Empty;
      Size size = bar.m_Control.Size;
      frame.ClientSize = new Size(System.Math.Max(size.Width, 40), System.Math.Max(size.Height, 16));
      Rectangle screen = Screen.PrimaryScreen.WorkingArea;
      switch (bar.GetDockLocation())
      {
        case MRhinoUiDockBar.DockLocation.cdlFloating: frame.Location = bar.m_ptFloat; break;
        case MRhinoUiDockBar.DockLocation.cdlBottom: frame.Location = new Point(screen.Left, screen.Bottom - frame.Height); break;
        case MRhinoUiDockBar.DockLocation.cdlRight: frame.Location = new Point(screen.Right - frame.Width, screen.Top); break;
        default: frame.Location = screen.Location; break;
      }
      if (!frame.Visible) frame.Show();
    }

    /// <summary>Closes the bar's window, keeping its content for the bar's owner.</summary>
    internal static void Close(MRhinoUiDockBar bar)
    {
      Form frame = Frame(bar);
      if (null == frame) return;
      g_frames.Remove(bar);
      frame.Controls.Clear();
      frame.Dispose();
    }
  }
}
