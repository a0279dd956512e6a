// Stand-in for the host's dock bar of the legacy SDK: a managed dock bar keeps its id, name, content control, visibility,
// dock side, float state and float position; the host's dock-bar manager (MRhinoDockBarManager) changes them, so what
// the code sets reads back; a visible bar shows in a window of its own (DockBarFrames).
using System;
using System.Drawing;
using System.Windows.Forms;

namespace MIROZO.UI
{
  public partial class MRhinoUiDockBar
  {
    internal bool m_bVisible, m_bFloating;
    internal DockLocation m_DockLocation = DockLocation.cdlTop;
    internal Point m_ptFloat;
    internal Control m_Control;

    protected MRhinoUiDockBar(Guid id, string name, Control control)
    {
      DockBarID = id;
      DockBarName = name;
      m_Control = control;
    }

    public Guid DockBarID { get; set; }
    public string DockBarName { get; set; }

    public bool IsVisible() { return m_bVisible; }
    public bool IsFloating() { return m_bFloating; }
    public DockLocation GetDockLocation() { return m_bFloating ? DockLocation.cdlFloating : m_DockLocation; }
    public bool IsDockedTop() { return GetDockLocation() == DockLocation.cdlTop; }
    public bool IsDockedBottom() { return GetDockLocation() == DockLocation.cdlBottom; }
    public bool IsDockedLeft() { return GetDockLocation() == DockLocation.cdlLeft; }
    public bool IsDockedRight() { return GetDockLocation() == DockLocation.cdlRight; }
    public bool ToggleDocking() { m_bFloating = !m_bFloating; DockBarFrames.Sync(this); return true; }

    /// <summary>Size the bar asks for: its content control's size.</summary>
    public Size CalcDynamicLayout(int length, uint mode) { return null == m_Control ? Size.Empty : m_Control.Size; }
    public void ForceOnScreen() { }
    /// <summary>Smallest size the bar floats at: its content's minimum size.</summary>
    public Size MinFloat { get { return null == m_Control ? Size.Empty : m_Control.MinimumSize; } }
    /// <summary>Gives the floating bar's content this size.</summary>
    public bool ResizeFloating(Size size) { if (null == m_Control) return false; m_Control.Size = size; return true; }
    public bool IsDelayFloat() { return false; }
    public bool GetDelayFloatInfo(ref MRhinoUiDockBarInfo info) { return false; }
    /// <summary>The window the bar shows in, or null while it has none.</summary>
    public IWin32Window GetDockingFrame() { return DockBarFrames.Frame(this); }

    public bool GetBarInfo(ref MRhinoUiDockBarInfo info)
    {
      if (null == info) return false;
      info.m_bDockBar = true;
      info.m_bVisible = m_bVisible;
      info.m_bFloating = m_bFloating;
      info.m_MRUDockID = m_DockLocation;
      info.m_uMRUDockID = (uint)m_DockLocation;
      info.m_ptMRUFloatPos = m_ptFloat;
      return true;
    }

    public bool SetBarInfo(MRhinoUiDockBarInfo info)
    {
      if (null == info) return false;
      m_bVisible = info.m_bVisible;
      m_bFloating = info.m_bFloating;
      m_DockLocation = info.m_MRUDockID;
      m_ptFloat = info.m_ptMRUFloatPos;
      DockBarFrames.Sync(this);
      return true;
    }

    /// <summary>Detaches the content control before the manager destroys the bar.</summary>
    public void Hose() { m_Control = null; }
  }
}
