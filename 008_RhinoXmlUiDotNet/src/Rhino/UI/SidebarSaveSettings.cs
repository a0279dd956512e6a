using System;

namespace Rhino.UI
{
  /// <summary>Which group of which file a sidebar shows, saved with the file.</summary>
  internal sealed class SidebarSaveSettings
  {
    public Guid m_guidSidebar;
    public Guid m_guidFile;
    public Guid m_guidGroup;
    public bool m_bIsSidebar1;

    public SidebarSaveSettings(Guid guidSidebar, Guid guidFile, Guid guidGroup, bool bIsSidebar1)
    {
      m_guidSidebar = guidSidebar;
      m_guidFile = guidFile;
      m_guidGroup = guidGroup;
      m_bIsSidebar1 = bIsSidebar1;
    }
  }
}
