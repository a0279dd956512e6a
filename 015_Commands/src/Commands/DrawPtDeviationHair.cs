/*
 * Collects deviation hairs, each a line with a point, and bare points, each tagged with a colour
 * slot, and draws them in a Rhino display conduit's overlay. Callers fill the list with AddHair or
 * AddPoint and set slot colours with SetColor. DrawOverlay reads both on each redraw. GetHairs
 * returns only the entries that carry a line.
 */
using System.Collections.Generic;
using System.Linq;
using Rhino.Display;
using Rhino.Geometry;
using Color = System.Drawing.Color;

namespace Commands.Commands
{
  public class DrawPtDeviationHair : DisplayConduit
  {
    private class Hair
    {
      public HairColor ColorIndex { get; set; }
      public bool DrawLne { get; set; }
      public Point3d Point { get; set; }
      public Line Line { get; set; }
    }

    /// <summary>
    /// Indexed by the integer value of HairColor; a slot never set through SetColor keeps
    /// default(Color).
    /// </summary>
    private readonly Color[] m_colors = new Color[5];
    private readonly List<Hair> m_hairs = new List<Hair>();

    public Line[] GetHairs(out HairColor[] colors)
    {
      var hair_list = new List<Line>();
      var colors_list = new List<HairColor>();
      // Point-only entries have DrawLne false and are skipped, so the two arrays stay parallel:
      // colors[i] is the slot of returned line i.
      foreach (var mHair in m_hairs.Where(mHair => mHair.DrawLne))
      {
        hair_list.Add(mHair.Line);
        colors_list.Add(mHair.ColorIndex);
      }
      colors = colors_list.ToArray();
      return hair_list.ToArray();
    }

    public void SetColor(HairColor which, Eto.Drawing.Color color)
    {
      // Unknown has no colour slot and is ignored.
      if (which != HairColor.Unknown)
      {
        m_colors[(int)which] = PelbevioData.ConvertEtoColor(color);
      }
    }

    public void ClearHairs()
    {
      m_hairs.Clear();
    }

    public void AddHair(Line l, Point3d p, HairColor which)
    {
      var hair = new Hair
      {
        Line = l,
        DrawLne = true,
        Point = p,
        ColorIndex = which
      };
      m_hairs.Add(hair);
    }

    public void AddPoint(Point3d p, HairColor which)
    {
      var hair = new Hair
      {
        DrawLne = false,
        Point = p,
        ColorIndex = which
      };
      m_hairs.Add(hair);
    }

    protected override void DrawOverlay(DrawEventArgs e)
    {
      foreach (var mHair in m_hairs)
      {
        var color = m_colors[(int)mHair.ColorIndex];
        if (mHair.DrawLne)
        {
          e.Display.DrawLine(mHair.Line, color);
        }
        // Every entry gets its point drawn, with or without a line.
        e.Display.DrawPoint(mHair.Point, PointStyle.ControlPoint, 2, color);
      }
    }
  }
}
