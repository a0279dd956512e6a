using System;

namespace Rhino.UI.Controls
{
  /// <summary>
  /// A host dock bar showing a toolbar group (or, as a sidebar, the group chosen for it); the host's dock-bar manager
  /// keeps its visibility, side and float state.
  /// </summary>
  internal sealed class ToolBarGroupDockBar : MIROZO.UI.MRhinoUiDockBar
  {
    public ToolBarGroupDockBar(ToolBarGroupDockBarControl control, Guid id, string name, bool bSidebar)
      : base(id, name, control)
    {
      DockBarControl = control;
      IsSidebar = bSidebar;
      control.DockBar = this;
    }

    public ToolBarGroupDockBarControl DockBarControl { get; private set; }
    public ToolBarGroupControl GroupControl { get { return DockBarControl.GroupControl; } }
    public bool IsSidebar { get; private set; }

    /// <summary>Called once the host holds the bar: the content takes the size of its group.</summary>
    public void InitialValues()
    {
      GroupControl.SizeToContent(false);
      DockBarControl.ClientSize = GroupControl.Size;
    }

    public override string ToString()
    {
      return DockBarName;
    }
  }
}
