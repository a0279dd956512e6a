using System.Windows.Forms;

namespace Rhino.UI.Controls
{
  /// <summary>The content of a toolbar group's dock bar: the group control, filling it.</summary>
  internal sealed class ToolBarGroupDockBarControl : UserControl
  {
    readonly ToolBarGroupControl m_GroupControl;

    public ToolBarGroupDockBarControl() : this(false, false)
    {
    }

    public ToolBarGroupDockBarControl(bool bSideBar, bool bMRUSideBar)
    {
      m_GroupControl = new ToolBarGroupControl(bSideBar, bMRUSideBar) { Dock = DockStyle.Fill };
      Controls.Add(m_GroupControl);
    }

    public ToolBarGroupControl GroupControl { get { return m_GroupControl; } }

    /// <summary>The dock bar showing this control.</summary>
    public ToolBarGroupDockBar DockBar { get; internal set; }
  }
}
