using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace Rhino.UI.Controls.Drawing
{
  static class PaintHelper
  {
    /// <summary>
    /// A new brush (the caller disposes it) painting the toolbar background gradient across the rectangle; it runs
    /// along the longer side of the control.
    /// </summary>
    public static Brush ActiveBrush(Rectangle rectangle, Control control)
    {
      if (rectangle.Width < 1 || rectangle.Height < 1)
        rectangle = new Rectangle(rectangle.Location, new Size(1, 1));
      bool vertical = null == control || control.Width >= control.Height;
      return new LinearGradientBrush(rectangle, RhUiColors.ControlCollectionStartGradient, RhUiColors.ControlCollectionEndGradient,
        vertical ? LinearGradientMode.Vertical : LinearGradientMode.Horizontal);
    }
  }
}
