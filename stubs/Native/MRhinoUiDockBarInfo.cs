// Stand-in for the legacy SDK's dock bar placement record (what a dock bar saves and restores).
using System.Drawing;

namespace MIROZO.UI
{
  public class MRhinoUiDockBarInfo
  {
    public bool m_bDockBar, m_bDocking, m_bHorz, m_bVisible, m_bFloating;
    public uint m_dwMRUFloatStyle, m_nBarID, m_nMRUWidth, m_uMRUDockID;
    public Point m_pointPos, m_ptMRUFloatPos;
    public Rectangle m_rectMRUDockPos;
    public MRhinoUiDockBar.DockLocation m_MRUDockID;

    public void CopyFrom(MRhinoUiDockBarInfo src)
    {
      m_bDockBar = src.m_bDockBar; m_bDocking = src.m_bDocking; m_bHorz = src.m_bHorz; m_bVisible = src.m_bVisible;
      m_bFloating = src.m_bFloating; m_dwMRUFloatStyle = src.m_dwMRUFloatStyle; m_nBarID = src.m_nBarID;
      m_nMRUWidth = src.m_nMRUWidth; m_uMRUDockID = src.m_uMRUDockID; m_pointPos = src.m_pointPos;
      m_ptMRUFloatPos = src.m_ptMRUFloatPos; m_rectMRUDockPos = src.m_rectMRUDockPos; m_MRUDockID = src.m_MRUDockID;
    }
  }
}
