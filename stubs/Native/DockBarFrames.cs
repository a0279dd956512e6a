// Stand-in for the host's dock-bar frames: a visible dock bar shows its content in a window of its own, at its float
// position when floating, else at its side of the screen (the host stand-in has no main window to dock into). The
// window is no WinForms form (the host's frames are its own windows): a drop-down that stays open, titled with the
// bar's name.
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace MIROZO.UI
{
  static class DockBarFrames
  {
    static readonly Dictionary<MRhinoUiDockBar, ToolStripDropDown> g_frames = new Dictionary<MRhinoUiDockBar, ToolStripDropDown>();

    internal static ToolStripDropDown Frame(MRhinoUiDockBar bar)
    {
      ToolStripDropDown frame;
      return g_frames.TryGetValue(bar, out frame) ? frame : null;
    }

    /// <summary>Shows or hides the bar's window as the bar's state says.</summary>
    internal static void Sync(MRhinoUiDockBar bar)
    {
      ToolStripDropDown frame = Frame(bar);
      if (!bar.m_bVisible || null == bar.m_Control)
      {
        if (null != frame) frame.Hide();
        return;
      }
      if (null == frame)
      {
        frame = new ToolStripDropDown { AutoClose = false, Padding = Padding.Empty, DropShadowEnabled = false };
        // Back from a modal window (which disables the others) the frame draws again.
        frame.EnabledChanged += (s, e) => ((Control)s).Invalidate(true);
        g_frames[bar] = frame;
      }
      frame.Text = bar.DockBarName;
      if (0 == frame.Items.Count || ((ToolStripControlHost)frame.Items[0]).Control != bar.m_Control)
      {
        frame.Items.Clear();
        var host = new ToolStripControlHost(bar.m_Control) { AutoSize = false, Margin = Padding.Empty, Padding = Padding.Empty };
        frame.Items.Add(host);
        // The window follows its content's size.
        bar.m_Control.SizeChanged += (s, e) => { if (host.Size != ((Control)s).Size) host.Size = ((Control)s).Size; };
      }
      frame.Items[0].Size = new Size(System.Math.Max(bar.m_Control.Width, 16), System.Math.Max(bar.m_Control.Height, 16));
      Rectangle screen = Screen.PrimaryScreen.WorkingArea;
      Point location;
      switch (bar.GetDockLocation())
      {
        case MRhinoUiDockBar.DockLocation.cdlFloating: location = bar.m_ptFloat; break;
        case MRhinoUiDockBar.DockLocation.cdlBottom: location = new Point(screen.Left, screen.Bottom - bar.m_Control.Height); break;
        case MRhinoUiDockBar.DockLocation.cdlRight: location = new Point(screen.Right - bar.m_Control.Width, screen.Top); break;
        default: location = screen.Location; break;
      }
      if (!frame.Visible) frame.Show(location);
      else frame.Location = location;
    }

    /// <summary>Destroys the bar's window with its content.</summary>
    internal static void Close(MRhinoUiDockBar bar)
    {
      ToolStripDropDown frame = Frame(bar);
      if (null == frame) return;
      g_frames.Remove(bar);
      Control content = ((ToolStripControlHost)frame.Items[0]).Control;
      frame.Close();
      frame.Dispose();
      content.Dispose();
    }
  }
}
