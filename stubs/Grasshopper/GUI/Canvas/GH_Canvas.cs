// Stand-in for the node-editor host's GH_Canvas: no window here; a canvas object only carries drawing state.
using System.Drawing;
using System.Drawing.Text;
namespace Grasshopper.GUI.Canvas
{
  public class GH_Canvas
  {
    public static int ZoomFadeLow { get; set; } = 255;
    public static int ZoomFadeMedium { get; set; } = 255;
    public static int ZoomFadeHigh { get; set; } = 255;
    public Graphics Graphics { get; set; }
    public GH_Painter Painter { get; } = new GH_Painter();
    public GH_Viewport Viewport { get; } = new GH_Viewport();
    public void SetSmartTextRenderingHint() { if (Graphics != null) Graphics.TextRenderingHint = TextRenderingHint.AntiAlias; }
    public void Refresh() { }
  }
}
