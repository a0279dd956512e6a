// Stand-in for the node-editor host's horizontal separator control (plain).
using System.Windows.Forms;
namespace Grasshopper.GUI
{
  public class GH_HorizontalSeparator : Control
  {
    public GH_SeparatorDisplay DisplayMode { get; set; }
  }
}
