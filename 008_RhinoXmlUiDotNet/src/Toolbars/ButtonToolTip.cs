using System.Drawing;
using System.Windows.Forms;
using Rhino.UI.Controls;

namespace Toolbars
{
  /// <summary>
  /// The tooltip of a toolbar button: the left-click macro's tip and, on a second line, the right-click macro's,
  /// shown below the button for the tooltip duration of the settings.
  /// </summary>
  static class ButtonToolTip
  {
    static readonly ToolTip g_tool_tip = new ToolTip();
    static Control g_control;

    public static bool IsToolTipVisible { get { return null != g_control; } }

    public static void ShowToolTip(string sLeft, string sRight, Control control, Rectangle rItem)
    {
      HideToolTip();
      string text = string.IsNullOrEmpty(sRight) ? sLeft : string.IsNullOrEmpty(sLeft) ? sRight : sLeft + "\n" + sRight;
      if (string.IsNullOrEmpty(text) || null == control)
        return;
      g_control = control;
      g_tool_tip.Show(text, control, rItem.Left, rItem.Bottom + 2, RuiSettings.ToolTipDuration);
    }

    public static void HideToolTip()
    {
      if (null != g_control)
        g_tool_tip.Hide(g_control);
      g_control = null;
    }
  }
}
