/*
 * Draws a per-generation fitness history as filled bands laid over a row of equal-width stages,
 * with a selectable range of generations. SetStatistics stores the list, and every paint calls
 * LayoutStages to rebuild one rectangle per item (16 to 24 pixels wide, shifted by PanOffset)
 * before it draws the selection bar, the filled paths and the axes with generation labels. The
 * selection is a pair of indices, m_sel0 and m_sel1, in either order; changing the pair raises
 * SelectedIndexChanged. Left clicks and drags pick stages, a right drag pans and rescales, and the
 * arrow keys, Ctrl+A and Ctrl+D move, fill or clear the selection.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

using Galapagos.Solvers.Evolution;
using Galapagos.Properties;

namespace Galapagos.GUI
{
  /// <summary>
  /// Displays diagnostic statistics concerning the full history of
  /// high-level evolution stages.
  /// </summary>
  public class GP_SpeciesStatistics : UserControl
  {
    #region Members

    /// <summary>
    /// Items to plot, one per generation, or null when nothing is shown; after LayoutStages, index
    /// i here matches m_stages[i].
    /// </summary>
    List<IGP_FitnessStatistics> m_statistics;
    /// <summary>
    /// Selection ends as item indices, where -1 means none; the two are not kept ordered, so
    /// painting takes their minimum and maximum.
    /// </summary>
    int m_sel0 = -1;
    int m_sel1 = -1;
    /// <summary>
    /// Horizontal pixel shift added to every stage; the PanOffset setter keeps it at zero or below.
    /// </summary>
    int m_pan_offset = 0;
    int m_first_generation = 1;
    /// <summary>
    /// Exponent used both for the axis lines and by GP_GUI.SolveStatisticsUI; the LogScale setter
    /// keeps it within 1 to 10.
    /// </summary>
    double m_log_scale = 3.0;
    Color col_edge = Color.FromArgb(150, 0, 0);
    Color col_dev = Color.FromArgb(255, 155, 0);
    Color col_pop = Color.FromArgb(255, 220, 60);
    Color col_edge_selected = Color.FromArgb(0, 0, 100);
    Color col_dev_selected = Color.FromArgb(60, 65, 205);
    Color col_pop_selected = Color.FromArgb(125, 130, 230);
    /// <summary>
    /// Receives the message of each exception caught while painting.
    /// </summary>
    List<string> m_exceptions = new List<string>();
    /// <summary>
    /// One rectangle per item from the latest layout; the mouse handlers hit-test against it.
    /// </summary>
    List<Rectangle> m_stages = new List<Rectangle>();
    /// <summary>
    /// Set only while a right-button drag is in progress, and reset to null on right-button
    /// release.
    /// </summary>
    MouseMoveData m_mousemove;

    #endregion
    #region Nested

    /// <summary>
    /// Mouse position, pan offset and log scale captured at right-button down, so each drag step is
    /// computed from the start values rather than by adding increments.
    /// </summary>
    class MouseMoveData
    {
      internal Point m_pan_start;
      internal int m_offset_start;
      internal double m_log_start;
    }

    public delegate void SelectedIndexChangedEventHandler(Object sender, GP_SelectedIndexEventArgs e);

    #endregion
    #region Lifecycle

    public GP_SpeciesStatistics()
      : base()
    {
      InitializeComponent();

      // Selectable, together with IsInputKey, lets the control take focus and receive arrow keys;
      // the paint styles send all drawing through the double-buffered Paint handler, and
      // ResizeRedraw repaints on resize because stage widths depend on the size.
      SetStyle(ControlStyles.Selectable, true);
      SetStyle(ControlStyles.UserPaint, true);
      SetStyle(ControlStyles.ResizeRedraw, true);
      SetStyle(ControlStyles.AllPaintingInWmPaint, true);
      SetStyle(ControlStyles.OptimizedDoubleBuffer, true);
      SetStyle(ControlStyles.ContainerControl, false);
      if (GP_GUI.UseBogusDataInGUI) CreateBogusStatistics();
    }

    #endregion
    #region Events

    public event SelectedIndexChangedEventHandler SelectedIndexChanged;

    void OnSelectedIndexChanged()
    {
      GP_SelectedIndexEventArgs args = new GP_SelectedIndexEventArgs(m_sel0, m_sel1);
      // The delegate is copied to a local first so the null check and the call see the same value.
      SelectedIndexChangedEventHandler handler = this.SelectedIndexChanged;
      if (handler != null) handler(this, args);
    }

    #endregion
    #region Public interface

    /// <summary>
    /// Gets or sets the selected index (-1 if no selection).
    /// </summary>
    public int SelectedIndex0
    {
      get { return m_sel0; }
      set
      {
        // Values below -1 become -1, but no upper bound is applied here, so an index past the item
        // count is stored as given; PaintSelectionBar copes with that by clamping or skipping.
        int q0 = Math.Max(value, -1);
        if (m_sel0 == q0)
          return;
        m_sel0 = q0;
        Invalidate();
        OnSelectedIndexChanged();
      }
    }

    /// <summary>
    /// Gets or sets the selected index (-1 if no selection).
    /// </summary>
    public int SelectedIndex1
    {
      get { return m_sel1; }
      set
      {
        int q0 = Math.Max(value, -1);
        if (m_sel1 == q0)
          return;
        m_sel1 = q0;
        Invalidate();
        OnSelectedIndexChanged();
      }
    }

    /// <summary>
    /// Gets or sets the generation number for the first statistics item.
    /// Note that this is used only for the display.
    /// </summary>
    public int FirstGeneration
    {
      get
      {
        return m_first_generation;
      }
      set
      {
        m_first_generation = value;
        Invalidate();
      }
    }

    public double LogScale
    {
      get
      {
        return m_log_scale;
      }
      set
      {
        m_log_scale = value;
        // E.g. setting 12 stores 10 and setting 0.5 stores 1.
        m_log_scale = Math.Max(m_log_scale, 1.0);
        m_log_scale = Math.Min(m_log_scale, 10.0);
        Invalidate();
      }
    }

    public int PanOffset
    {
      get
      {
        return m_pan_offset;
      }
      set
      {
        m_pan_offset = value;
        // Panning only goes left: any positive value becomes 0.
        m_pan_offset = Math.Min(m_pan_offset, 0);

        if (m_stages == null || m_stages.Count == 0)
        {
          m_pan_offset = 0;
        }
        else
        {
          // The layout is rebuilt so the total stage width can be measured; first.Left and
          // last.Right both carry the same pan shift, so their difference is the pure width.
          LayoutStages();
          int q0, q1;
          Rectangle qrec = m_stages[m_stages.Count - 1];
          q1 = qrec.Right;
          q0 = m_stages[0].Left;
          q1 -= q0;

          // Example: a client right edge of 175 and 50 stages of 16 px give 175 - 800 = -625, so
          // the offset is limited to -629 and the last stage can still be panned fully into view;
          // if everything fits, the offset is 0.
          q1 = ClientRectangle.Right - q1;
          if (q1 >= 0)
          {
            m_pan_offset = 0;
          }
          else
          {
            m_pan_offset = Math.Max(m_pan_offset, q1 - 4);
          }
        }         
        Invalidate();
      }
    }

    /// <summary>
    /// Moves both ends by i and keeps their distance, then slides the pair back into 0..Count-1.
    /// E.g. (2,5) shifted by -4 gives (-2,1), then (0,3); with 10 items, (7,9) shifted by +3 gives
    /// (10,12), which slides back to (7,9) and returns false. With no selection, (-1,-1), either
    /// direction ends at (0,0). Returns true only when the pair changed.
    /// </summary>
    public bool ShiftSelection(int i)
    {
      if (i == 0 || m_statistics == null)
        return false;
      
      int q0 = SelectedIndex0;
      int q1 = SelectedIndex1;
      q0 += i;
      q1 += i;
      int qlow = Math.Min(q0, q1);
      if (qlow < 0)
      {
        q0 -= qlow;
        q1 -= qlow;
      }
      int qlast = m_statistics.Count - 1;
      int qhigh = Math.Max(q0, q1);
      if (qhigh > qlast)
      {
        q0 -= qhigh - qlast;
        q1 -= qhigh - qlast;
      }

      if (m_sel0 == q0 && m_sel1 == q1)
        return false;

      m_sel0 = q0;
      m_sel1 = q1;
      Invalidate();
      OnSelectedIndexChanged();
      return true;
    }

    [Category("Colours"), Description("Gets or sets the Graph edge colour.")]
    public Color GraphEdge
    {
      get { return col_edge; }
      set
      {
        col_edge = value;
        Invalidate();
      }
    }

    [Category("Colours"), Description("Gets or sets the Graph deviation colour.")]
    public Color GraphDeviation
    {
      get { return col_dev; }
      set
      {
        col_dev = value;
        Invalidate();
      }
    }

    [Category("Colours"), Description("Gets or sets the Graph population colour.")]
    public Color GraphPopulation
    {
      get { return col_pop; }
      set
      {
        col_pop = value;
        Invalidate();
      }
    }

    [Category("Colours"), Description("Gets or sets the selected Graph edge colour.")]
    public Color GraphEdgeSelected
    {
      get { return col_edge_selected; }
      set
      {
        col_edge_selected = value;
        Invalidate();
      }
    }

    [Category("Colours"), Description("Gets or sets the selected Graph deviation colour.")]
    public Color GraphDeviationSelected
    {
      get { return col_dev_selected; }
      set
      {
        col_dev_selected = value;
        Invalidate();
      }
    }

    [Category("Colours"), Description("Gets or sets the selected Graph population colour.")]
    public Color GraphPopulationSelected
    {
      get { return col_pop_selected; }
      set
      {
        col_pop_selected = value;
        Invalidate();
      }
    }
    /// <summary>
    /// Sets the statistics to display in the control.
    /// </summary>
    /// <param name="statistics">The statistics, or <b>null</b> to drop
    /// the existing statistics (in case they are no longer valid).</param>
    public void SetStatistics(List<IGP_FitnessStatistics> statistics)
    {
      // Refresh repaints at once; the selection indices are left as they are, even when they
      // exceed the new count.
      m_statistics = statistics;
      Refresh ();
    }

    /// <summary>
    /// Gets the displayed list of statistics, if any.
    /// </summary>
    /// <returns>A list of statistics or <b>null</b>.</returns>
    [Browsable(false)]
    public List<IGP_FitnessStatistics> GetStatistics()
    {
      return m_statistics;
    }

    /// <summary>
    /// Builds 50 random items when GP_GUI.UseBogusDataInGUI is set. For item i, Random.Next picks
    /// the minimum from [i, 30+i), the maximum from [50+i, 80+i), the average from [35+i, 45+i) and
    /// the deviation from [5, 10), upper bounds exclusive.
    /// </summary>
    void CreateBogusStatistics()
    {
      Random q = new Random();
      List<IGP_FitnessStatistics> z = new List<IGP_FitnessStatistics>();
      for (int i = 0; i < 50; i++)
      {
        GP_FitnessStatistics s = new GP_FitnessStatistics();
        s.MinimumFitness = q.Next(i, 30 + i);
        s.MaximumFitness = q.Next(50 + i, 80 + i);
        s.AverageFitness = q.Next(35 + i, 45 + i);
        s.FitnessDeviation = q.Next(5, 10);
        z.Add(s);
      }
      SetStatistics(z);
    }

    /// <summary>
    /// Clears the existing statistics.
    /// </summary>
    public void Clear ()
    {
      // Only drops the reference: no repaint is requested and the selection indices stay.
      m_statistics = null;
    }

    /// <summary>
    /// Sets the index of the statistics item that has been selected.
    /// </summary>
    public void SetSelection(int index)
    {
      SetSelection(index, index);
    }

    /// <summary>
    /// Sets the index range of the statistics items that have been selected.
    /// </summary>
    public void SetSelection(int index0, int index1)
    {
      // Each end is clamped to -1..Count-1, or both become -1 when there are no statistics; e.g.
      // SetSelection(0, int.MaxValue) with 50 items gives (0, 49). The event fires only when the
      // pair actually changes.
      index0 = Math.Max(index0, -1);
      index1 = Math.Max(index1, -1);

      if (m_statistics == null)
      {
        index0 = -1;
        index1 = -1;
      }
      else
      {
        index0 = Math.Min(index0, m_statistics.Count - 1);
        index1 = Math.Min(index1, m_statistics.Count - 1);
      }

      if (m_sel0 == index0 && m_sel1 == index1)
        return;

      m_sel0 = index0;
      m_sel1 = index1;
      OnSelectedIndexChanged();
      Invalidate();
    }

    #endregion
    #region Painting

    void GP_SpeciesStatistics_Paint(object sender, PaintEventArgs e)
    {
      // The clip keeps panned stages and the selection bar inside the graph area; the axes are
      // drawn after the clip is reset so their labels can sit below it. The bar is drawn both
      // under and over the filled paths. If anything throws, the message is stored and another
      // paint is requested.
      e.Graphics.Clear(SystemColors.Control);
      
      try
      {
        LayoutStages();
        
        e.Graphics.SetClip(GraphArea);
        PaintSelectionBar(e.Graphics);
        PaintGraphPolygon(e.Graphics);
        PaintSelectionBar(e.Graphics);
        e.Graphics.ResetClip();
        PaintGraphAxes (e.Graphics);
      }
      catch (Exception ex)
      {
        m_exceptions.Add(ex.Message);
        Invalidate();
      }
      finally
      {
        e.Graphics.ResetClip();
      }
    }
    
    Rectangle ContentArea
    {
      get
      {
        // Client rectangle minus padding, also one pixel narrower and one pixel shorter.
        Rectangle rec = this.ClientRectangle;
        rec.X += this.Padding.Left;
        rec.Y += this.Padding.Top;
        rec.Width -= this.Padding.Horizontal + 1;
        rec.Height -= this.Padding.Vertical + 1;
        return rec;
      }
    }

    Rectangle GraphArea
    {
      get
      {
        Rectangle rec = ContentArea;
        // 17 pixels at the bottom are left for the generation labels, which PaintGraphAxes draws
        // at graph.Bottom + 2.
        rec.Height -= 17;
        return rec;
      }
    }

    void LayoutStages()
    {
      m_stages.Clear();

      if (m_statistics == null)
        return;
      if (m_statistics.Count == 0)
        return;

      Rectangle graph = GraphArea;
      // Width is floor(graph width / count), clamped to 16..24; e.g. a 175-px graph with 50 items
      // gives 3, raised to 16 (800 px in total, so panning is needed), while 5 items give 35,
      // lowered to 24.
      int w = (int)Math.Floor((double)graph.Width / (double)m_statistics.Count);
      w = Math.Min(w, 24);
      w = Math.Max(w, 16);
      
      for (int i = 0; i < m_statistics.Count; i++)
      {
        Rectangle rec = new Rectangle(graph.X + i * w, graph.Y, w, graph.Height);
        m_stages.Add(rec);
      }

      for (int i = 0; i < m_stages.Count; i++)
      {
        Rectangle rec = m_stages[i];
        // The PanOffset getter only reads the field, so using it here does not recurse into the
        // setter's layout call.
        rec.X += PanOffset;
        m_stages[i] = rec;
      }
    }

    void PaintGraphAxes(Graphics G)
    {
      G.SmoothingMode = SmoothingMode.None;
      Rectangle graph = GraphArea;
      // Lines sit at t^LogScale of the height above the bottom, for t = 0, 0.1 ... 1. With
      // LogScale 3, the 0.5 line lands at 0.125 of the height. The bottom line is opaque, the top
      // line is at alpha 100, the middle line at 50 and the rest at 10.
      PaintGraphLineHorizontal(G, graph, Math.Pow(0, LogScale), 255);
      PaintGraphLineHorizontal(G, graph, Math.Pow(0.1, LogScale), 10);
      PaintGraphLineHorizontal(G, graph, Math.Pow(0.2, LogScale), 10);
      PaintGraphLineHorizontal(G, graph, Math.Pow(0.3, LogScale), 10);
      PaintGraphLineHorizontal(G, graph, Math.Pow(0.4, LogScale), 10);
      PaintGraphLineHorizontal(G, graph, Math.Pow(0.5, LogScale), 50);
      PaintGraphLineHorizontal(G, graph, Math.Pow(0.6, LogScale), 10);
      PaintGraphLineHorizontal(G, graph, Math.Pow(0.7, LogScale), 10);
      PaintGraphLineHorizontal(G, graph, Math.Pow(0.8, LogScale), 10);
      PaintGraphLineHorizontal(G, graph, Math.Pow(0.9, LogScale), 10);
      PaintGraphLineHorizontal(G, graph, Math.Pow(1, LogScale), 100);
      PaintGraphLineVertical(G, graph, 0, 255);
    
      Brush brush = new SolidBrush(SystemColors.ControlText);
      if (m_stages.Count > 0)
      {
        int prev_x1 = int.MinValue;
        G.TextRenderingHint = System.Drawing.Text.TextRenderingHint.ClearTypeGridFit;
        for (int i = 0; i < m_stages.Count; i++)
        {
          // Each stage centre gets a dotted line and the label FirstGeneration + i, centred under
          // it.
          int qx = (int)Math.Floor(m_stages[i].X + 0.5 * m_stages[i].Width);
          PaintGraphLineDottedVertical(G, graph, qx, 35);
          string qnext = (FirstGeneration + i).ToString ();
          SizeF qsz1 = G.MeasureString(qnext, Font);
          int qsz0 = (int)Math.Ceiling(qsz1.Width);
          int dx = (int)(qsz0 * 0.5);
          int px = (qx - dx);
          // A label is drawn only if its left edge lies inside the graph and starts more than one
          // pixel past the previous drawn label's right end, so narrow stages skip labels instead
          // of overlapping them.
          if (px > prev_x1 + 1 && px >= graph.X && px <= graph.Right)
          {
            prev_x1 = px + qsz0;
            G.DrawString(qnext, Font, brush, px, graph.Bottom + 2);
          }
        }
      }

      brush.Dispose();
    }

    void PaintGraphPolygon(Graphics G)
    {
      if (m_stages == null)
        return;
      if (m_statistics == null)
        return;
      if (m_stages.Count == 0)
        return;
      // At least two items are needed, since lines join consecutive stage centres.
      if (m_statistics.Count < 2)
        return;

      double value0 = double.MaxValue;
      double value1 = double.MinValue;
      
      int i;
      // The overall lowest MinimumFitness and highest MaximumFitness form the shared vertical
      // range handed to GP_GUI.SolveStatisticsUI for every stage.
      for (i = 0; i < m_statistics.Count; i++)
      {
        value0 = Math.Min(value0, m_statistics[i].MinimumFitness);
        value1 = Math.Max(value1, m_statistics[i].MaximumFitness);
      }
      GraphicsPath path_minimum = new GraphicsPath ();
      GraphicsPath path_average1 = new GraphicsPath ();
      GraphicsPath path_average0 = new GraphicsPath ();
      GraphicsPath path_maximum = new GraphicsPath ();
      GraphicsPath path_dev = new GraphicsPath ();

      double prev_avg = 0;
      
      List<Point> bump_pts = new List<Point> ();

      Point prev_minimum = Point.Empty;
      Point prev_average1 = Point.Empty;
      Point prev_average0 = Point.Empty;
      Point prev_maximum = Point.Empty;
      Point prev_dev = Point.Empty;

      for (i = 0; i < m_statistics.Count; i++)
      {
        Rectangle orig = m_stages[i];
        Rectangle rec = orig;
        int qy0, qy1, qmin, qmax, qavg;
        // For each item, five y pixel values come back, computed from the shared range, the
        // stage's top and bottom and LogScale. qy0 feeds path_minimum, qy1 path_average0, qmin
        // path_average1, qmax path_maximum and qavg path_dev.
        GP_GUI.SolveStatisticsUI (
          value0,
          value1, 
          m_statistics[i],
          orig.Top,
          orig.Bottom,
          LogScale,
          out qy0,
          out qy1,
          out qmin,
          out qmax,
          out qavg
          );
        rec.Y = qy1;
        rec.Height = qy0 - qy1;

        int qmx = orig.X + orig.Width / 2;
        // From the second item on, a segment joins the previous centre to the current one in each
        // of the five paths.
        if (i > 0)
        {
          path_minimum.AddLine (prev_minimum, new Point (qmx, qy0));
          path_average0.AddLine (prev_average0, new Point (qmx, qy1));
          path_average1.AddLine (prev_average1, new Point (qmx, qmin));
          path_maximum.AddLine (prev_maximum, new Point (qmx, qmax));
          path_dev.AddLine (prev_dev, new Point (qmx, qavg));
          // A bump marker goes at (centre, qy1) whenever this item's MaximumFitness exceeds the
          // last stored one; prev_avg is first set at i = 1, so item 1 is compared with 0.
          double avg = m_statistics [i].MaximumFitness;
          if (avg > prev_avg)
            bump_pts.Add (new Point (qmx, qy1));
          prev_avg = avg;
        }
          
        prev_minimum = new Point (qmx, qy0);
        prev_average0 = new Point (qmx, qy1);
        prev_average1 = new Point (qmx, qmin);
        prev_maximum = new Point (qmx, qmax);
        prev_dev = new Point (qmx, qavg);
      }

      // Reversing two of the paths lets AddPath with connect true join the end of one polyline to
      // the start of the next, so each combined path outlines one band. path_ab lies between qy0
      // and qy1, path_bc between qmin and qmax, and path_cb between qavg and qy0.
      path_minimum.Reverse ();
      path_average1.Reverse ();

      GraphicsPath path_ab = new GraphicsPath ();
      GraphicsPath path_bc = new GraphicsPath ();
      GraphicsPath path_cb = new GraphicsPath ();
      path_ab.AddPath (path_minimum, true);
      path_ab.AddPath (path_average0, true);
      path_bc.AddPath (path_average1, true);
      path_bc.AddPath (path_maximum, true);
      path_cb.AddPath (path_dev, true);
      path_cb.AddPath (path_minimum, true);

      Pen pen_edge = new Pen (GraphEdge);
      Pen pen_edgeavg = new Pen (GraphEdge, 2);
      Brush brush_pop = new SolidBrush (GraphPopulation);
      Brush brush_dev = new SolidBrush (GraphDeviation);
      Brush brush_range = new System.Drawing.Drawing2D.HatchBrush (HatchStyle.DarkDownwardDiagonal, Color.FromArgb (40, SystemColors.ControlText), Color.Transparent);

      G.SmoothingMode = SmoothingMode.HighQuality;
      // Fill order matters: the population band first, then the deviation band, then the
      // translucent hatch on top.
      G.FillPath (brush_pop, path_ab);
      G.FillPath (brush_dev, path_bc);
      G.FillPath (brush_range, path_cb);

      // Only the minimum and average0 edges are outlined, and the qavg line is stroked 2 px wide.
      G.DrawPath (pen_edge, path_minimum);
      G.DrawPath (pen_edge, path_average0);
      G.DrawPath (pen_edgeavg, path_dev);

      path_ab.Dispose ();
      path_minimum.Dispose ();
      path_average0.Dispose ();
      path_bc.Dispose ();
      path_average1.Dispose ();
      path_maximum.Dispose ();
      path_cb.Dispose ();

      pen_edge.Dispose ();
      pen_edgeavg.Dispose ();
      brush_pop.Dispose ();
      brush_dev.Dispose ();
      brush_range.Dispose ();
      
      if (bump_pts != null && bump_pts.Count > 0)
      {
        Bitmap bump = Resources.StatisticsBump;
        for (int j = 0; j < bump_pts.Count; j++)
        {
          // The 11x13 marker is centred horizontally on the point, with its top edge at the point.
          G.DrawImage (bump, bump_pts[j].X - 5, bump_pts[j].Y, 11, 13);
        }
      }
    }

    void PaintSelectionBar(Graphics G)
    {
      if (m_stages == null)
        return;
      if (m_stages.Count == 0)
        return;

      // Negative ends mean no selection. If both ends lie past the last stage, nothing is drawn;
      // if only one does, it is clamped to the last stage.
      int sel0 = Math.Min(m_sel0, m_sel1);
      int sel1 = Math.Max(m_sel0, m_sel1);
      if (sel0 < 0 || sel1 < 0)
        return;
      if (sel0 >= m_stages.Count && sel1 >= m_stages.Count)
        return;

      sel0 = Math.Min(sel0, m_stages.Count - 1);
      sel1 = Math.Min(sel1, m_stages.Count - 1);

      Rectangle rec = Rectangle.Union(m_stages[sel0], m_stages[sel1]);
      // The union of the end stages is inset by 2 px on the left, top and bottom and by 1 px on
      // the right, then filled with col_pop_selected at alpha 80 and outlined.
      rec = Rectangle.FromLTRB(rec.X + 2, rec.Y + 2, rec.Right - 1, rec.Bottom - 2);
      Pen pen = new Pen(col_edge_selected);
      Brush brush = new SolidBrush(Color.FromArgb(80, col_pop_selected));
      G.FillRectangle(brush, rec);
      G.DrawRectangle(pen, rec);
      pen.Dispose();
      brush.Dispose();
    }

    void PaintGraphLineHorizontal(Graphics G, Rectangle rec, double t, byte alpha)
    {
      Color col = Color.FromArgb(alpha, SystemColors.ControlText);

      Pen pen = new Pen(col);
      // t is the fraction of the height above the bottom: 0 draws at rec.Bottom and 1 at rec.Top.
      int y = (int)(rec.Bottom - t * rec.Height);
      G.DrawLine(pen, rec.X, y, rec.Right, y);
      pen.Dispose();
    }

    void PaintGraphLineVertical(Graphics G, Rectangle rec, double t, byte alpha)
    {
      Color col = Color.FromArgb(alpha, SystemColors.ControlText);

      Pen pen = new Pen(col);
      // t is the fraction of the width from the left edge.
      int x = (int)(rec.Left + t * rec.Width);
      G.DrawLine(pen, x, rec.Y, x, rec.Bottom);
      pen.Dispose();
    }

    void PaintGraphLineDottedVertical(Graphics G, Rectangle rec, int x, byte alpha)
    {
      Color col = Color.FromArgb (alpha, SystemColors.ControlText);

      Pen pen = new Pen(col);
      pen.DashStyle = DashStyle.Dot;
      // Unlike the other line helpers, x here is an absolute pixel position.
      G.DrawLine(pen, x, rec.Y, x, rec.Bottom);
      pen.Dispose();
    }


    #endregion
    #region Mouse

    void GP_SpeciesStatistics_MouseDown(object sender, MouseEventArgs e)
    {
      // Focus is taken so the following arrow keys reach KeyDown.
      Focus();
      Invalidate();

      if (e.Button == MouseButtons.Left)
      {
        for (int i = 0; i < m_stages.Count; i++)
        {
          if (m_stages[i].Contains (e.Location))
          {
            int q0 = SelectedIndex0;
            int q1 = SelectedIndex1;
            // Only Shift alone counts (Ctrl+Shift does not); it extends from the existing anchor,
            // or starts at i when nothing is selected.
            if (Control.ModifierKeys == Keys.Shift)
            {
              q0 = (q0 < 0) ? i : q0;
              q1 = i;
            }
            else
            {
              q0 = i;
              q1 = i;
            }

            SetSelection(q0, q1);
            return;
          }
        }
        // A click that hits no stage clears the selection.
        SetSelection (-1);
      }
      
      if (e.Button == MouseButtons.Right)
      {
        m_mousemove = new MouseMoveData ();
        m_mousemove.m_log_start = LogScale;
        m_mousemove.m_offset_start = PanOffset;
        m_mousemove.m_pan_start = e.Location;
      }
    }

    void GP_SpeciesStatistics_MouseMove(object sender, MouseEventArgs e)
    {
      if (e.Button == MouseButtons.Left)
      {
        // During a left drag, the anchor (end 0) stays and end 1 follows the stage under the
        // cursor; outside every stage, the selection is left as it is.
        for (int i = 0; i < m_stages.Count; i++)
        {
          if (m_stages[i].Contains (e.Location))
          {
            int q0 = SelectedIndex0;
            int q1 = SelectedIndex1;
            q0 = (q0 < 0) ? i : q0;
            q1 = i;

            SetSelection(q0, q1);
            return;
          }
        }
      }
      
      if (e.Button == MouseButtons.Right && m_mousemove != null)
      {
        int qdx = e.X - m_mousemove.m_pan_start.X;
        int qdy = e.Y - m_mousemove.m_pan_start.Y;
        // Horizontal movement pans one to one, and the PanOffset setter clamps it.
        PanOffset = m_mousemove.m_offset_start + qdx;
        // Vertical movement across the whole client height changes the scale by 10; e.g. dragging
        // 50 px down in a 166-px control adds 10*50/166, about 3.0.
        double dlog = (10.0 * qdy) / ClientSize.Height;
        double log = m_mousemove.m_log_start + dlog;
        LogScale = log;
      }
    }

    void GP_SpeciesStatistics_MouseUp(object sender, MouseEventArgs e)
    {
      if (e.Button == MouseButtons.Right && m_mousemove != null)
      {
        m_mousemove = null;
      }
    }

    #endregion
    #region Keyboard

    protected override bool IsInputKey(Keys keyData)
    {
      // Claiming the arrow keys as input keys keeps them from moving focus to another control, so
      // KeyDown receives them.
      if (keyData == Keys.Left)
        return true;
      if (keyData == Keys.Right)
        return true;
      if (keyData == Keys.Up)
        return true;
      if (keyData == Keys.Down)
        return true;

      return base.IsInputKey(keyData);
    }

    void GP_SpeciesStatistics_KeyDown(object sender, KeyEventArgs e)
    {
      if (e.KeyCode == Keys.Left)
      {
        ShiftSelection(-1);
        e.Handled = true;
        return;
      }

      if (e.KeyCode == Keys.Right)
      {
        ShiftSelection(+1);
        e.Handled = true;
        return;
      }

      if (e.KeyCode == Keys.A)
      {
        if (Control.ModifierKeys == Keys.Control)
        {
          // Relies on SetSelection clamping int.MaxValue to the last index; Control must be the
          // only modifier held.
          SetSelection(0, int.MaxValue);
        }
      }
      if (e.KeyCode == Keys.D)
      {
        if (Control.ModifierKeys == Keys.Control)
        {
          SetSelection(-1, -1);
        }
      }
    }
    
    #endregion
    #region Disposal

    protected override void Dispose(bool disposing)
    {
      // Releases the designer components container, if one was created.
      if (disposing && (components != null))
      {
        components.Dispose ();
      }
      base.Dispose (disposing);
    }
    
    System.ComponentModel.IContainer components = null;

    #endregion
    #region Framework

    // NOTE: The following procedure is required by the Windows Form Designer
    // It can be modified using the Windows Form Designer.  
    // Do not modify it using the code editor.
    void InitializeComponent()
    {
      this.SuspendLayout();
      // 
      // GP_SpeciesStatistics
      // 
      this.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.Size = new System.Drawing.Size(175, 166);
      this.Paint += new System.Windows.Forms.PaintEventHandler(this.GP_SpeciesStatistics_Paint);
      this.MouseMove += new System.Windows.Forms.MouseEventHandler(this.GP_SpeciesStatistics_MouseMove);
      this.MouseDown += new System.Windows.Forms.MouseEventHandler(this.GP_SpeciesStatistics_MouseDown);
      this.MouseUp += new System.Windows.Forms.MouseEventHandler(this.GP_SpeciesStatistics_MouseUp);
      this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.GP_SpeciesStatistics_KeyDown);
      this.ResumeLayout(false);
    }

    #endregion
  }
}
