using System;
using System.Windows.Forms;
using Rhino.UI;
using Rhino.UI.Controls;

namespace Toolbars
{
  /// <summary>
  /// The menu of a right click on a toolbar group: one entry per tab (the active one checked; a click makes it active)
  /// and an entry that hides the group.
  /// </summary>
  sealed class ToolbarContextMenu : ContextMenuStrip
  {
    public ToolbarContextMenu(ToolBarGroupControl groupControl, Guid activeGroupItem)
    {
      ToolBarGroup group = groupControl.EmbeddedToolBarGroup;
      if (null == group)
        return;
      foreach (ToolBarGroupItem item in group)
      {
        Guid id = item.ID;
        var entry = new ToolStripMenuItem(item.DisplayString) { Checked = id == activeGroupItem };
        entry.Click += (sender, e) => group.ActiveGroupItem = id;
        Items.Add(entry);
      }
      Items.Add(new ToolStripSeparator());
      var hide = new ToolStripMenuItem(Localization.LocalizeString("Hide", 213));
      hide.Click += (sender, e) =>
      {
        group.Visible = false;
        MIROZO.UI.MRhinoDockBarManager.RecalcLayout();
      };
      Items.Add(hide);
    }
  }
}
