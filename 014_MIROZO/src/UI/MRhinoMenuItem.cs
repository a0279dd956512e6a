using System;
using MIROZO.Rhino;

namespace MIROZO.UI
{
  /// <summary>
  /// One entry of a plug-in menu: a command (id and text), a separator (no id) or a submenu.
  /// </summary>
  internal class MRhinoMenuItem
  {
    internal MRhinoPlugInMenu m_menu;
    internal uint m_command_id;
    internal string m_text;
    internal MRhinoPlugInMenu m_submenu;
    internal event EventHandler OnItemClick;
    internal event EventHandler OnPopupItem;

    internal MRhinoMenuItem(MRhinoPlugInMenu menu) { m_menu = menu; }

    internal bool IsCommand() { return m_command_id != 0 && m_submenu == null; }
    internal void FireClickEvent() { OnItemClick?.Invoke(this, EventArgs.Empty); }
    internal void FirePopupEvent() { OnPopupItem?.Invoke(this, EventArgs.Empty); }
  }
}
