/*
 * Draws a DisplayMatrix parameter as a resizable capsule split into a grid, with one cell per
 * matrix entry. LayoutMatrix builds the grid from the current bounds and the owner's single data
 * item, and caches the divider positions and cell text. Render builds that cache lazily and draws
 * from it. ExpireLayout throws the cache away, so a change to bounds, data or digit count shows up
 * on the next render. When the owner holds no items, several items or a null matrix, the grid is
 * replaced by one message cell covering the whole capsule.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Collections.Generic;

using Grasshopper;
using Grasshopper.GUI;
using Grasshopper.GUI.Canvas;
using Grasshopper.Kernel;
using Grasshopper.Kernel.Types;
using Grasshopper.Kernel.Attributes;

using Rhino.Geometry;

namespace XformComponents
{
  public class DisplayMatrixAttributes : GH_ResizableAttributes<DisplayMatrix>
  {
    /// <summary>
    /// One text box to draw; Row and Column are -1 for a message cell that is not a matrix entry.
    /// </summary>
    struct Cell
    {
      public Rectangle Rectangle;
      public string Content;
      public int Row;
      public int Column;
    };

    /// <summary>
    /// Cached layout: all three are null until LayoutMatrix runs and are set back to null by
    /// ExpireLayout; m_columns and m_rows hold the pixel positions of interior divider lines.
    /// </summary>
    private List<Cell> m_cells;
    private List<int> m_columns;
    private List<int> m_rows;

    internal DisplayMatrixAttributes(DisplayMatrix owner)
      : base(owner)
    {
      Pivot = new PointF(0f, 0f);
      Bounds = new RectangleF(Pivot, new SizeF(150f, 100f));
    }

    #region Properties

    protected override Size MinimumSize
    {
      get { return new Size(40, 40); }
    }

    protected override Padding SizingBorders
    {
      get { return new Padding(8); }
    }

    #endregion
    #region Methods
    
    public override void ExpireLayout()
    {
      base.ExpireLayout();
      m_cells = null;
      m_columns = null;
      m_rows = null;
    }

    private void LayoutMatrix()
    {
      m_columns = new List<int>();
      m_rows = new List<int>();
      m_cells = new List<Cell>();

      // Convert Bounds to Rectangle
      var r = GH_Convert.ToRectangle(Bounds);
      // Counts items across all branches, so two items in separate branches still produce the
      // multiple-matrices message.
      var n = Owner.VolatileData.DataCount;

      if (n == 1)
      {
        var mat = Owner.VolatileData.get_Branch(0)[0] as GH_Matrix;
        if (mat == null || mat.Value == null)
        {
          Cell cell;
          cell.Row = -1;
          cell.Column = -1;
          cell.Rectangle = r;
          cell.Content = "Null Matrix";

          m_cells.Add(cell);
          return;
        }

        Matrix m = mat.Value;
        int rows = m.RowCount;
        int columns = m.ColumnCount;

        // Only interior dividers are stored, for j from 1 to rows-1: with 4 rows over a height of
        // 100 starting at y 0, lines fall at 25, 50 and 75.
        for (int j = 1; j < rows; ++j)
        {
          var yy = r.Y + (double)j / (double)rows * r.Height;
          m_rows.Add(Convert.ToInt32(Math.Floor(yy)));
        }

        for (int j = 1; j < m.ColumnCount; ++j)
        {
          var xx = r.X + (double)j / (double)columns * r.Width;
          m_columns.Add(Convert.ToInt32(Math.Floor(xx)));
        }

        // Format string
        var format = Owner.Digits == 0 ? "{0:0}" : "{0:0." + new string('0', Owner.Digits) + "}";

        for (int i = 0; i < rows; ++i)
        {
          for (int j = 0; j < columns; ++j)
          {
            double value = m[i, j];

            // Cell edges take the floor of the same fractional positions as the dividers, so
            // neighbouring cells share an edge with no gap or overlap.
            double x1 = r.X + (double)(j + 0) / (double)columns * r.Width;
            double x2 = r.X + (double)(j + 1) / (double)columns * r.Width;
            double y1 = r.Y + (double)(i + 0) / (double)rows * r.Height;
            double y2 = r.Y + (double)(i + 1) / (double)rows * r.Height;

            Cell cell;
            cell.Rectangle = Rectangle.FromLTRB(
                Convert.ToInt32(Math.Floor(x1)),
                Convert.ToInt32(Math.Floor(y1)),
                Convert.ToInt32(Math.Floor(x2)),
                Convert.ToInt32(Math.Floor(y2)));

            cell.Column = j;
            cell.Row = i;
            cell.Content = string.Format(format, value);

            m_cells.Add(cell);
          }
        }
      }
      else
      {
        Cell cell;
        cell.Row = -1;
        cell.Column = -1;
        cell.Rectangle = r;

        if (n == 0)
          cell.Content = "No Matrices";
        else
          cell.Content = "Multiple Matrices";

        m_cells.Add(cell);
        return;
      }
    }

    #endregion
    #region Rendering

    protected override void Render(GH_Canvas canvas, Graphics graphics, GH_CanvasChannel channel)
    {
      // If we render to wires layer, draw the input wires and return
      if (channel == GH_CanvasChannel.Wires)
      {
        RenderIncomingWires(canvas.Painter, Owner.Sources, Owner.WireDisplay);
        return;
      }

      // Simple capsule, no menu
      if (channel == GH_CanvasChannel.Objects)
      {
        var r = GH_Convert.ToRectangle(Bounds);

        GH_Capsule capsule = GH_Capsule.CreateCapsule(r, GH_Palette.Normal, 0, 0);
        capsule.AddInputGrip(InputGrip);
        capsule.Render(graphics, Selected, Owner.Locked, false);
        capsule.Dispose();

        // Fade factor used as the alpha of text and grid lines; at zero the labels would be
        // invisible, so only the capsule is drawn.
        var zoom = GH_Canvas.ZoomFadeLow;

        if (zoom == 0)
          return;

        canvas.SetSmartTextRenderingHint();

        if (m_cells == null)
          LayoutMatrix();

        if (m_rows == null) return;
        if (m_columns == null) return;
        if (m_cells == null) return;

        var style = GH_CapsuleRenderEngine.GetImpliedStyle(GH_Palette.Normal, Selected, Owner.Locked, false);

        Pen edges = new Pen(Color.FromArgb(zoom, style.Edge));
        Brush text = new SolidBrush(Color.FromArgb(zoom, style.Text));

        foreach (var x in m_columns)
          graphics.DrawLine(edges, x, r.Top, x, r.Bottom);
        foreach (var y in m_rows)
          graphics.DrawLine(edges, r.Left, y, r.Right, y);
        foreach (Cell cell in m_cells)
          graphics.DrawString(cell.Content, GH_FontServer.ConsoleSmall, text, cell.Rectangle, GH_TextRenderingConstants.CenterCenter);
      }
    }

    #endregion
  }

}
