// Stand-in for the code-editor library's common types (not served by any registry): the border style and the
// painter that custom drawing receives, drawing on the control's Graphics.
using System.Drawing;
using System.Drawing.Drawing2D;
namespace Alternet.Common
{
  public enum EditBorderStyle { None, Fixed3D, FixedSingle }

  public interface IPainter
  {
    void DrawLine(int x1, int y1, int x2, int y2, Color color, int width, DashStyle style);
  }

  class GraphicsPainter : IPainter
  {
    readonly Graphics g;
    public GraphicsPainter(Graphics g) { this.g = g; }
    public void DrawLine(int x1, int y1, int x2, int y2, Color color, int width, DashStyle style)
    {
      using (var pen = new Pen(color, width) { DashStyle = style }) g.DrawLine(pen, x1, y1, x2, y2);
    }
  }
}
