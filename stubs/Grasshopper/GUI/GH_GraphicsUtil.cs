// Stand-in for the node-editor host's GH_GraphicsUtil: simple GDI+ drawing helpers.
using System.Drawing;
namespace Grasshopper.GUI
{
  public static class GH_GraphicsUtil
  {
    public static void RenderCenteredText(Graphics graphics, string text, Font font, Color colour, PointF location)
    {
      using (var brush = new SolidBrush(colour))
        graphics.DrawString(text, font, brush, location, GH_TextRenderingConstants.CenterCenter);
    }
    /// <summary>
    /// Ignores depth and draws a single outline, unlike the host's graded shadow.
    /// </summary>
    public static void ShadowRectangle(Graphics graphics, Rectangle rectangle, int depth, int alpha)
    {
      using (var pen = new Pen(Color.FromArgb(alpha, Color.Black))) graphics.DrawRectangle(pen, rectangle);
    }
  }
}
