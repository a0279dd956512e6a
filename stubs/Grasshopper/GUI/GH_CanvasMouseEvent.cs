// Stand-in for the node-editor host's GH_CanvasMouseEvent (no canvas here).
using System.Drawing;
using System.Windows.Forms;
namespace Grasshopper.GUI
{
  public class GH_CanvasMouseEvent
  {
    public MouseButtons Button { get; set; }
    public PointF CanvasLocation { get; set; }
  }
}
