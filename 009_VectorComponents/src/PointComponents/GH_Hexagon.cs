/*
 * Holds the six corners of a regular hexagon built on a plane, and derives edges, a closed
 * outline, a center frame and evenly spaced boundary points from them. HorizontalHexagon or
 * VerticalHexagon has to run first to fill the corners, since the other members read them. The two
 * builders differ only by a 90 degree turn of the corner angles.
 */
using System;
using System.Collections.Generic;
using Microsoft.VisualBasic;
using Grasshopper.Kernel;
using Grasshopper.Kernel.Types;
using Rhino;
using Rhino.Geometry;

namespace VectorComponents.PointComponents
{
  public class GH_Hexagon
  {

    /// <summary>
    /// Corners are kept counterclockwise in plane coordinates and stay at the default origin point
    /// until a builder runs.
    /// </summary>
    protected Point3d[] m_C = new Point3d[6]; // Corner locations
    /// <summary>
    /// Unit-circle coordinates at 0°, 60° and so on up to 300°; the _05 tables below hold the same
    /// angles shifted by 90°.
    /// </summary>
    protected static double[] cos_pi = { Math.Cos(0.0), Math.Cos(2 * Math.PI / 6), Math.Cos(4 * Math.PI / 6), Math.Cos(6 * Math.PI / 6), Math.Cos(8 * Math.PI / 6), Math.Cos(10 * Math.PI / 6) };
    protected static double[] sin_pi = { Math.Sin(0.0), Math.Sin(2 * Math.PI / 6), Math.Sin(4 * Math.PI / 6), Math.Sin(6 * Math.PI / 6), Math.Sin(8 * Math.PI / 6), Math.Sin(10 * Math.PI / 6) };
    protected static double[] cos_pi_05 = { Math.Cos(Math.PI / 2), Math.Cos(Math.PI / 2 + 2 * Math.PI / 6), Math.Cos(Math.PI / 2 + 4 * Math.PI / 6), Math.Cos(Math.PI / 2 + 6 * Math.PI / 6), Math.Cos(Math.PI / 2 + 8 * Math.PI / 6), Math.Cos(Math.PI / 2 + 10 * Math.PI / 6) };
    protected static double[] sin_pi_05 = { Math.Sin(Math.PI / 2), Math.Sin(Math.PI / 2 + 2 * Math.PI / 6), Math.Sin(Math.PI / 2 + 4 * Math.PI / 6), Math.Sin(Math.PI / 2 + 6 * Math.PI / 6), Math.Sin(Math.PI / 2 + 8 * Math.PI / 6), Math.Sin(Math.PI / 2 + 10 * Math.PI / 6) };

    public void HorizontalHexagon(Plane pBase, Point3d pCenter, double dRadius)
    {
      for (int i = 0; i <= 5; i++)
      {
        // pCenter's X and Y are plane coordinates and its Z is ignored. Corner 0 lies dRadius
        // along the plane X axis from the center, so edges 1–2 and 4–5 run parallel to plane X.
        m_C[i] = pBase.PointAt(pCenter.X + dRadius * cos_pi[i], pCenter.Y + dRadius * sin_pi[i]);
      }
    }

    public void VerticalHexagon(Plane pBase, Point3d pCenter, double dRadius)
    {
      for (int i = 0; i <= 5; i++)
      {
        // Corner 0 sits on the plane Y axis instead, so here edges 1–2 and 4–5 run parallel to
        // plane Y.
        this[i] = pBase.PointAt(pCenter.X + dRadius * cos_pi_05[i], pCenter.Y + dRadius * sin_pi_05[i]);
      }
    }

    #region overloads

    /// <summary>
    /// IndexerName exposes this indexer to other .NET languages under the name Corner; indices
    /// outside 0..5 throw from the array.
    /// </summary>
    [System.Runtime.CompilerServices.IndexerName("Corner")]
    public Point3d this[int index]
    {
      get
      {
        return m_C[index];
      }
      set
      {
        m_C[index] = value;
      }
    }

    #endregion

    public Line get_Edge(int index)
    {
      // Edge 5 wraps back to corner 0, so the six edges close the loop.
      if (index == 5)
      {
        return new Line(m_C[5], m_C[0]);
      }
      else
      {
        return new Line(m_C[index], m_C[index + 1]);
      }
    }

    public Polyline Hexagon()
    {
      Polyline pPoly = new Polyline(7);

      for (int i = 0; i <= 5; i++)
      {
        pPoly.Add(m_C[i]);
      }
      pPoly.Add(pPoly.First);

      return pPoly;
    }

    public Plane BasePlane()
    {
      // Corners 0 and 3 are opposite, so their midpoint is the center. The midpoint of edge 1–2
      // sets the Y direction, which gives a frame at the center with its X axis toward corner 0.
      Point3d pt0 = Interpolate(0, 3, 0.5);
      Point3d pt1 = Interpolate(1, 2, 0.5);

      Plane plane = new Plane(pt0, m_C[0], pt1);
      return plane;
    }

    public List<Point3d> Divide(int SegmentCount)
    {
      List<Point3d> points;
      int l_next;
      double pd;

      // SegmentCount must be at least 1, because at 0 the capacity is negative and the List
      // constructor throws.
      points = new List<Point3d>((SegmentCount - 1) * 6);
      pd = 1.0 / SegmentCount;

      for (int i = 0; i <= 5; i++)
      {
        l_next = (i + 1) % 6;

        // The half-step margin keeps rounding drift from adding f ≈ 1. Each edge therefore yields
        // SegmentCount points starting at its first corner, and its end corner comes from the next
        // edge; with 2, f takes 0 and 0.5, for 12 points.
        for (double f = 0.0; f <= 1 - 0.5 * pd; f += pd)
        {
          points.Add(Interpolate(i, l_next, f));
        }

      }

      return points;
    }

    protected Point3d Interpolate(int i0, int i1, double f)
    {
      Point3d p = new Point3d(m_C[i0].X + f * (m_C[i1].X - m_C[i0].X), m_C[i0].Y + f * (m_C[i1].Y - m_C[i0].Y), m_C[i0].Z + f * (m_C[i1].Z - m_C[i0].Z));
      return p;
    }
  }

}
