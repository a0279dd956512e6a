using System.Drawing;
using System.Windows.Forms;

namespace Rhino.UI.Controls
{
  /// <summary>
  /// A toolbar popped up at a screen point in a drop-down that closes when the user clicks elsewhere; a linked item
  /// may be floated to the top of it.
  /// </summary>
  internal sealed class ToolBarPopUpUserControl : UserControl
  {
    readonly ToolBarControl m_ToolBarControl = new ToolBarControl { Dock = DockStyle.Fill };
    readonly ToolStripDropDown m_DropDown = new ToolStripDropDown { Padding = Padding.Empty };

    public ToolBarPopUpUserControl(Control poppedUpFrom, ToolBarItem floatToTop)
    {
      PoppedUpFrom = poppedUpFrom;
      FloatToTop = floatToTop;
      Controls.Add(m_ToolBarControl);
      m_DropDown.Items.Add(new ToolStripControlHost(this) { Margin = Padding.Empty, Padding = Padding.Empty, AutoSize = false, ControlAlign = ContentAlignment.TopLeft });
      m_DropDown.Closed += (sender, e) => Dispose();
    }

    public Control PoppedUpFrom { get; private set; }
    public ToolBarItem FloatToTop { get; private set; }
    public ToolStripDropDown ToolStripDropDown { get { return m_DropDown; } }
    public ToolBarControl ToolBarControl { get { return m_ToolBarControl; } }

    /// <summary>Size of the pop-up for the loaded toolbar.</summary>
    public Size InitialSize { get; private set; }

    public void LoadToolBar(ToolBar toolBar)
    {
      m_ToolBarControl.EmbeddedToolBar = toolBar;
      InitialSize = m_ToolBarControl.CalculateSizeToContent(false);
      Size = InitialSize;
      m_DropDown.Items[0].Size = InitialSize;
    }

    public void ShowToolBar(Point ptScreen)
    {
      m_DropDown.Show(ptScreen);
      m_ToolBarControl.RecalcLayout(true);
    }
  }
}
