using System;

namespace MIROZO.UI
{
  /// <summary>
  /// A plug-in's menu allows third-parties developers to define their own menu system for
  /// their plug-ins. 
  /// </summary>
  public interface IRhinoPlugInMenu
  {
    /// <summary>
    /// Append a string to a custom plug-in menu
    /// </summary>
    void AppendString(string text, EventHandler click_handler, EventHandler popup_handler);
    /// <summary>
    /// Append a string to a custom plug-in menu
    /// </summary>
    void AppendString(string text, EventHandler click_handler);
    /// <summary>
    /// Appends a separator to a custom plug-in menu
    /// </summary>
    void AppendSeparator();
    /// <summary>
    /// Appends a submenu to a custom plug-in menu
    /// </summary>
    IRhinoPlugInMenu AppendSubMenu(string title);
  }
}
