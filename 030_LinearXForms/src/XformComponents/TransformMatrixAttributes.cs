/*
 * Draws a transform parameter's node as a resizable box. Render paints the capsule and then one
 * text per cell, and the cells come from LayoutCells, which splits Bounds into a grid and formats
 * each entry of the owner's first transform to Owner.Digits decimals. The cell list is cached in
 * m_cells and dropped by ExpireLayout, so a new size or new data only shows once the layout has
 * been expired.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Collections.Generic;

using Grasshopper.GUI;
using Grasshopper.GUI.Canvas;
using Grasshopper.Kernel;
using Grasshopper.Kernel.Types;
using Grasshopper.Kernel.Attributes;

namespace XformComponents
{
  /// <summary>
  /// Resizable canvas attributes that draw the first incoming transform as a 4x4 grid, the way
  /// DisplayMatrixAttributes draws a matrix.
  /// </summary>
  public class TransformMatrixAttributes : GH_ResizableAttributes<TransformMatrix>
  {
    /// <summary>
    /// Null means the layout is out of date, and the next Render rebuilds it.
    /// </summary>
    private List<KeyValuePair<Rectangle, string>> m_cells;

    internal TransformMatrixAttributes(TransformMatrix owner)
      : base(owner)
    {
      Pivot = new PointF(0f, 0f);
      // Starts at 200 by 100 at the pivot; resizing can shrink it down to MinimumSize.
      Bounds = new RectangleF(Pivot, new SizeF(200f, 100f));
    }

    protected override Size MinimumSize
    {
      get { return new Size(80, 40); }
    }

    protected override Padding SizingBorders
    {
      get { return new Padding(8); }
    }

    public override void ExpireLayout()
    {
      base.ExpireLayout();
      // Clearing the cache after the base call makes the next Render call LayoutCells again with
      // the current Bounds.
      m_cells = null;
    }

    /// <summary>
    /// One cell per matrix entry for the first transform; a single message cell when there is none.
    /// </summary>
    internal List<KeyValuePair<Rectangle, string>> LayoutCells()
    {
      var cells = new List<KeyValuePair<Rectangle, string>>();
      var r = GH_Convert.ToRectangle(Bounds);
      var xform = Owner.VolatileData.get_FirstItem(true) as GH_Transform;
      if (xform == null)
      {
        cells.Add(new KeyValuePair<Rectangle, string>(r, "No Transform"));
        return cells;
      }

      // For example, Digits 3 gives "{0:0.000}", so an entry of 1.5 shows as 1.500.
      var format = "{0:0." + new string('0', Owner.Digits) + "}";
      var t = xform.Value;
      for (int i = 0; i < 4; ++i)
        for (int j = 0; j < 4; ++j)
        {
          // Integer division turns row i and column j into a quarter of the box, and both edges
          // come from the same formula, so neighbouring cells always touch. With X 0 and width
          // 202, the column edges are 0, 50, 101, 151 and 202.
          var cell = Rectangle.FromLTRB(
              r.X + j * r.Width / 4, r.Y + i * r.Height / 4,
              r.X + (j + 1) * r.Width / 4, r.Y + (i + 1) * r.Height / 4);
          cells.Add(new KeyValuePair<Rectangle, string>(cell, string.Format(format, t[i, j])));
        }
      return cells;
    }

    protected override void Render(GH_Canvas canvas, Graphics graphics, GH_CanvasChannel channel)
    {
      if (channel == GH_CanvasChannel.Wires)
      {
        // In the Wires channel only the incoming wires are drawn; the box itself is painted in the
        // Objects channel.
        RenderIncomingWires(canvas.Painter, Owner.Sources, Owner.WireDisplay);
        return;
      }
      if (channel != GH_CanvasChannel.Objects)
        return;

      GH_Capsule capsule = GH_Capsule.CreateCapsule(GH_Convert.ToRectangle(Bounds), GH_Palette.Normal, 0, 0);
      capsule.AddInputGrip(InputGrip);
      capsule.Render(graphics, Selected, Owner.Locked, false);
      capsule.Dispose();

      var zoom = GH_Canvas.ZoomFadeLow;
      // A fade of 0 would give fully transparent text, so at this zoom only the capsule is drawn.
      if (zoom == 0)
        return;

      canvas.SetSmartTextRenderingHint();
      if (m_cells == null)
        m_cells = LayoutCells();

      var style = GH_CapsuleRenderEngine.GetImpliedStyle(GH_Palette.Normal, Selected, Owner.Locked, false);
      // The fade value becomes the text's alpha, so the numbers fade out as the canvas zooms away.
      using (Brush text = new SolidBrush(Color.FromArgb(zoom, style.Text)))
        foreach (var cell in m_cells)
          graphics.DrawString(cell.Value, GH_FontServer.ConsoleSmall, text, cell.Key, GH_TextRenderingConstants.CenterCenter);
    }
  }
}
