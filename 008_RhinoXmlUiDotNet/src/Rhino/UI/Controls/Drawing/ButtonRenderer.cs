/*
 * Paints push-button backgrounds either with the application's paint colors or with the system
 * visual-style button renderer. With paint colors, the first DrawButton picks start, end and edge
 * colors from RhUiColors by PushButtonState, builds a rounded outline with ButtonEdgePath (radius
 * 3), fills it, and then strokes it through DrawButtonEdge. The second DrawButton does the same
 * fill and stroke but on a path the caller supplies.
 */
using System.Drawing;
using System.Windows.Forms;
using System.Windows.Forms.VisualStyles;
using System.Drawing.Drawing2D;
using Rhino.ApplicationSettings;

namespace Rhino.UI.Controls.Drawing
{
  static class ButtonRenderer
  {
    /// <summary>
    /// bCascading forces paint colors even when the appearance setting is off, and it also gives
    /// the outline a square lower-right corner.
    /// </summary>
    static public void DrawButton(Graphics g, Rectangle bounds, PushButtonState state, bool bCascading)
    {
      if (bounds.IsEmpty)
        return;

      if (bCascading || AppearanceSettings.UsePaintColors)
      {
        // Use paint colors
        Color clrStart, clrEnd;

        if (state == PushButtonState.Pressed)
        {
          clrStart = RhUiColors.ButtonPressedStartGradient;
          clrEnd = RhUiColors.ButtonPressedEndGradient;
        }
        else if (state == PushButtonState.Hot)
        {
          clrStart = RhUiColors.ButtonHotStartGradient;
          clrEnd = RhUiColors.ButtonHotEndGradient;
        }
        else
        {
          clrStart = RhUiColors.ButtonStartGradient;
          clrEnd = RhUiColors.ButtonEndGradient;
        }
        // When the two colors are equal, a gradient adds nothing, so a plain solid brush is used
        // instead.
        using (Brush brush = clrStart != clrEnd ? (Brush)(new LinearGradientBrush(bounds, clrStart, clrEnd, LinearGradientMode.Vertical)) : (Brush)(new SolidBrush(clrStart)))
        using (GraphicsPath gpath = ButtonEdgePath(bounds, bCascading))
        {
          g.FillPath(brush, gpath);
          // The edge is stroked after the fill so the outline sits on top of the gradient.
          DrawButtonEdge(g, gpath, state);
        }
      }
      else
      {
        // use visual styles
        System.Windows.Forms.ButtonRenderer.DrawButton(g, bounds, state);
      }
    }

    /// <summary>
    /// The caller keeps ownership of the path, and this method does not dispose it. Any state other
    /// than Pressed or Hot keeps the default gradient.
    /// </summary>
    static public void DrawButton(Graphics g, Rectangle bounds, GraphicsPath path, PushButtonState state)
    {
      if (bounds.IsEmpty)
        return;

      Color clrStart, clrEnd;
      clrStart = RhUiColors.ButtonStartGradient;
      clrEnd = RhUiColors.ButtonEndGradient;

      if (state == PushButtonState.Pressed)
      {
        clrStart = RhUiColors.ButtonPressedStartGradient;
        clrEnd = RhUiColors.ButtonPressedEndGradient;
      }
      else if (state == PushButtonState.Hot)
      {
        clrStart = RhUiColors.ButtonHotStartGradient;
        clrEnd = RhUiColors.ButtonHotEndGradient;
      }

      using (Brush brush = clrStart != clrEnd ? (Brush)(new LinearGradientBrush(bounds, clrStart, clrEnd, LinearGradientMode.Vertical)) : (Brush)(new SolidBrush(clrStart)))
      {
        g.FillPath(brush, path);
        DrawButtonEdge(g, path, state);
      }
    }

    static public void DrawButtonEdge(Graphics g, GraphicsPath path, PushButtonState state)
    {
      // States other than Pressed and Hot draw the edge in the default gradient's start color.
      Color clr = RhUiColors.ButtonStartGradient;
      if (state == PushButtonState.Pressed)
        clr = RhUiColors.ButtonPressedEdge;
      else if (state == PushButtonState.Hot)
        clr = RhUiColors.ButtonHotEdge;

      using (Pen pen = new Pen(clr))
      {
        g.DrawPath(pen, path);
      }
    }

    static private GraphicsPath ButtonEdgePath(Rectangle bounds, bool bCascading)
    {
      return ButtonEdgePath(bounds, bCascading, 3);
    }

    /// <summary>
    /// The caller must dispose the returned path. The outline is inset to x1 = Left + 1 and x2 =
    /// Right - 2 so the pen stays inside bounds. For example, bounds (0,0,20,10) with rad 3 gives
    /// x1 = 1, y1 = 1, x2 = 18, y2 = 8, and 6-pixel corner arcs.
    /// </summary>
    static public GraphicsPath ButtonEdgePath(Rectangle bounds, bool bCascading, int rad)
    {
      GraphicsPath path = new GraphicsPath();

      int dia = rad * 2;
      int x1 = bounds.Left + 1;
      int y1 = bounds.Top + 1;
      int x2 = bounds.Right - 2;
      int y2 = bounds.Bottom - 2;

      path.AddLine(x1, y2 - rad, x1, y1 + rad);  // left side
      path.AddArc(x1, y1, dia, dia, 180, 90);    // upper left corner arc
      path.AddLine(x1 + rad, y1, x2 - rad, y1);  // top side
      path.AddArc(x2 - dia, y1, dia, dia, 270, 90); // upper right arc

      // A cascading button has a square lower-right corner, so its right side runs straight down
      // to y2.
      if (bCascading)
      {
        path.AddLine(x2, y1 + rad, x2, y2); // right side
        path.AddLine(x2, y2, x1 + rad, y2); // bottom side
      }
      else
      {
        path.AddLine(x2, y1 + rad, x2, y2 - rad);       // right side
        path.AddArc(x2 - dia, y2 - dia, dia, dia, 0, 90); // lower right arc
        path.AddLine(x2 - rad, y2, x1 + rad, y2);       // bottom side
      }

      // This arc ends at (x1, y2 - rad), the first point of the left side, which closes the
      // outline.
      path.AddArc(x1, y2 - dia, dia, dia, 90, 90);       // lower left arc

      return path;
    }
  }
}
