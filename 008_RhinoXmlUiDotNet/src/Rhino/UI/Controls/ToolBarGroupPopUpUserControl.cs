/*
 * Shows a toolbar group in a drop-down by wrapping this control in a ToolStripControlHost.
 * LoadToolBarGroup sizes the group control, this control and the host item to the group's content,
 * so it must run before ShowToolBarGroup; closing the drop-down disposes this control.
 */
using System.Drawing;
using System.Windows.Forms;

namespace Rhino.UI.Controls
{
  /// <summary>A toolbar group popped up at a screen point in a drop-down that closes when the user clicks elsewhere.</summary>
  internal sealed class ToolBarGroupPopUpUserControl : UserControl
  {
    readonly ToolBarGroupControl m_GroupControl = new ToolBarGroupControl { Dock = DockStyle.Fill };
    readonly ToolStripDropDown m_DropDown = new ToolStripDropDown { Padding = Padding.Empty };

    public ToolBarGroupPopUpUserControl(Control poppedUpFrom)
    {
      PoppedUpFrom = poppedUpFrom;
      // The group control, filling this control, takes this font too, so its tabs are measured
      // with the drop-down's font.
      Font = m_DropDown.Font;
      Controls.Add(m_GroupControl);
      // With AutoSize off, the host keeps the size LoadToolBarGroup gives it.
      m_DropDown.Items.Add(new ToolStripControlHost(this) { Margin = Padding.Empty, Padding = Padding.Empty, AutoSize = false, ControlAlign = ContentAlignment.TopLeft });
      m_DropDown.Closed += (sender, e) => Dispose();
    }

    public Control PoppedUpFrom { get; private set; }
    public ToolStripDropDown ToolStripDropDown { get { return m_DropDown; } }
    public ToolBarGroupControl GroupControl { get { return m_GroupControl; } }

    /// <summary>Size of the pop-up for the loaded group.</summary>
    public Size InitialSize { get; private set; }

    public void LoadToolBarGroup(ToolBarGroup group)
    {
      m_GroupControl.EmbeddedToolBarGroup = group;
      m_GroupControl.SizeToContent(false);
      InitialSize = m_GroupControl.Size;
      Size = InitialSize;
      // Items[0] is the host added in the constructor.
      m_DropDown.Items[0].Size = InitialSize;
    }

    public void ShowToolBarGroup(Point ptScreen)
    {
      m_DropDown.Show(ptScreen);
      // Lays out again once the drop-down is shown.
      m_GroupControl.RecalcLayout(true);
    }
  }
}
