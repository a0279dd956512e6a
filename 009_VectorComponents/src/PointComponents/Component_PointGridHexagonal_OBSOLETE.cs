/*
 * Builds a hexagonal grid of cells on a base plane as concentric rings around one center cell, and
 * outputs each cell's six corners, its closed outline and its center frame. SolveInstance first
 * places the center cell. For each further ring it lays a larger helper hexagon, divides its edges
 * into one point per cell, and draws a cell at each of those points. One GH_Hexagon instance is
 * reused for every cell, which works because AddHexagonToLists copies the corners and outline into
 * new Grasshopper values before the next cell overwrites them.
 */
using Microsoft.VisualBasic;
using System;
using System.Collections.Generic;
using Grasshopper.Kernel;
using Grasshopper.Kernel.Types;
using Rhino.Geometry;

//{8CE6A747-6D36-4bd4-8AF0-9A1081DF417D}
namespace VectorComponents.PointComponents
{

  public class Component_PointGridHexagonal_OBSOLETE : GH_Component
  {
    /// <summary>
    /// Hidden exposure keeps the component out of the toolbar panels.
    /// </summary>
    public override GH_Exposure Exposure
    {
      get
      {
        return GH_Exposure.hidden;
      }
    }

    public Component_PointGridHexagonal_OBSOLETE()
      : base("Grid Hexagonal [OBSOLETE]", "HexGrid", "Generate a hexagonal grid of points.", "Vector", "Point")
    {
    }

    protected override void RegisterInputParams(GH_Component.GH_InputParamManager pManager)
    {
      pManager.AddPlaneParameter("Base plane", "P", "Base plane of point grid", GH_ParamAccess.item, Plane.WorldXY);
      pManager.AddIntegerParameter("Radius", "R", "Radius (in grid cells) of the grid.", GH_ParamAccess.item, 3);
      pManager.AddNumberParameter("Grid Size", "S", "Distance between points", GH_ParamAccess.item, 1.0);
    }

    protected override void RegisterOutputParams(GH_Component.GH_OutputParamManager pManager)
    {
      pManager.AddPointParameter("Grid", "G", "Resulting point grid", GH_ParamAccess.list);
      pManager.AddCurveParameter("Cells", "C", "Cell outlines of the grid", GH_ParamAccess.list);
      pManager.AddPlaneParameter("Centers", "M", "Center plane for each cell", GH_ParamAccess.list);
      pManager.HideParameter(2);
    }

    protected override void SolveInstance(IGH_DataAccess iData)
    {
      Plane Plane = Rhino.Geometry.Plane.Unset;
      int Radius = 0;
      double CellSize = 0.0;
      List<GH_Point> Points = new List<GH_Point>(); List<GH_Curve> Polys = new List<GH_Curve>(); List<GH_Plane> Frames = new List<GH_Plane>();
      GH_Hexagon Hex;

      if (iData.GetData(0, ref Plane) == false) return;
      if (iData.GetData(1, ref Radius) == false) return;
      if (iData.GetData(2, ref CellSize) == false) return;

      if (Plane.IsValid)
      {
        // Zero rings gives no output, while a negative radius is accepted and used as its absolute
        // value below.
        if (Radius == 0) return;
      }
      else
      {
        return;
      }

      // Count is the number of rings including the center cell, so the grid holds 1 +
      // 3·Count·(Count−1) cells; Count 3 gives 1 + 6 + 12 = 19.
      int Count = Math.Abs(Radius);

      Points = new List<GH_Point>();
      Polys = new List<GH_Curve>();
      Frames = new List<GH_Plane>();

      Hex = new GH_Hexagon();
      Hex.HorizontalHexagon(Plane, new Point3d(0.0, 0.0, 0.0), CellSize);

      AddHexagonToLists(Hex, Points, Polys, Frames);

      if (Count > 1)
      {
        for (int q = 2; q <= Count; q++)
        {
          double Radialcount = 3 * (q - 1) * CellSize;
          GH_Hexagon VH = new GH_Hexagon();
          // Neighbouring centers are CellSize·√3 apart, so ring q's centers lie on a hexagon of
          // circumradius 3(q−1)·CellSize·tan(30°) = (q−1)·√3·CellSize. With CellSize 1, ring 2
          // uses radius 1.732, and its six corners are the six neighbours of the center cell.
          VH.VerticalHexagon(Plane, new Point3d(0.0, 0.0, 0.0), Radialcount * Math.Tan(Math.PI / 6));
          // Divide(q−1) returns q−1 points per edge, 6(q−1) in all, which is exactly the cell
          // count of ring q, e.g. 12 for q = 3.
          List<Point3d> DH = VH.Divide(q - 1);

          foreach (Point3d pp in DH)
          {
            double U, V;
            // HorizontalHexagon takes its center in plane coordinates, so the world point from
            // Divide is first converted back to U,V on the base plane.
            Plane.ClosestParameter(pp, out U, out V);

            Hex.HorizontalHexagon(Plane, new Point3d(U, V, 0.0), CellSize);
            AddHexagonToLists(Hex, Points, Polys, Frames);
          }
        }
      }

      iData.SetDataList(0, Points);
      iData.SetDataList(1, Polys);
      iData.SetDataList(2, Frames);

    }

    /// <summary>
    /// Appends the six corners, which repeat wherever neighbouring cells share them, then the
    /// closed outline and the cell frame, so each cell adds six points, one curve and one plane.
    /// </summary>
    protected void AddHexagonToLists(GH_Hexagon hex, List<GH_Point> hex_pt, List<GH_Curve> hex_cl, List<GH_Plane> hex_fr)
    {

      for (int pp = 0; pp <= 5; pp++)
      {
        hex_pt.Add(new GH_Point(hex[pp]));
      }

      hex_cl.Add(new GH_Curve(new PolylineCurve(hex.Hexagon())));
      hex_fr.Add(new GH_Plane(hex.BasePlane()));
    }

    public override Guid ComponentGuid
    {
      get
      {
        return new Guid("{8CE6A747-6D36-4bd4-8AF0-9A1081DF417D}");
      }
    }

  }

}
