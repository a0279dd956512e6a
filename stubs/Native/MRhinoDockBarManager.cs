// Stand-in for the host's dock-bar manager of the legacy SDK: registered dock bars, found by their current id; show,
// dock and float change each bar's kept state, which its window (DockBarFrames) follows.
using System;
using System.Collections.Generic;
using System.Drawing;

namespace MIROZO.UI
{
  public static class MRhinoDockBarManager
  {
    static readonly List<MRhinoUiDockBar> g_bars = new List<MRhinoUiDockBar>();

    /// <summary>Dock bars the host holds now.</summary>
    public static IList<MRhinoUiDockBar> DockBars => g_bars.AsReadOnly();
    static MRhinoUiDockBar Find(Guid id) { return g_bars.Find(b => b.DockBarID == id); }

    public static bool CreateRhinoDockBar(IntPtr plugIn, MRhinoUiDockBar dockBar, bool show, MRhinoUiDockBar.DockLocation location, MRhinoUiDockBar.DockStyle style, Point floatPoint)
    {
      if (null == dockBar || Guid.Empty == dockBar.DockBarID || DockBarIDInUse(dockBar.DockBarID)) return false;
      dockBar.m_bVisible = show;
      dockBar.m_bFloating = location == MRhinoUiDockBar.DockLocation.cdlFloating;
      if (!dockBar.m_bFloating) dockBar.m_DockLocation = location;
      dockBar.m_ptFloat = floatPoint;
      g_bars.Add(dockBar);
      DockBarFrames.Sync(dockBar);
      return true;
    }

    public static bool DockBarIDInUse(Guid id) { return null != Find(id); }

    /// <summary>
    /// This stub ignores the delay flag and moves the bar's window at once; the host, given delay,
    /// puts off the layout.
    /// </summary>
    public static bool ShowDockBar(Guid id, bool show, bool delay)
    {
      var bar = Find(id);
      if (null != bar) bar.m_bVisible = show;
      if (null != bar) DockBarFrames.Sync(bar);
      return null != bar;
    }

    public static bool DockDockBar(Guid id, uint location)
    {
      var bar = Find(id);
      if (null == bar) return false;
      bar.m_bFloating = false;
      bar.m_DockLocation = (MRhinoUiDockBar.DockLocation)location;
      DockBarFrames.Sync(bar);
      return true;
    }

    public static bool FloatDockBar(Guid id, Point point)
    {
      var bar = Find(id);
      if (null == bar) return false;
      bar.m_bFloating = true;
      bar.m_ptFloat = point;
      DockBarFrames.Sync(bar);
      return true;
    }

    /// <summary>Each bar's window follows its state.</summary>
    public static void RecalcLayout() { foreach (var bar in g_bars) DockBarFrames.Sync(bar); }

    public static bool UnhookDeleteAndDestroyDockBar(Guid id)
    {
      var bar = Find(id);
      if (null == bar) return false;
      g_bars.Remove(bar);
      DockBarFrames.Close(bar);
      bar.Dispose();
      return true;
    }
  }
}
