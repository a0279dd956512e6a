/*
 * Generates a rectangular point grid centered on the base plane origin, plus the square cell
 * outlines between the points and a frame at each cell center. The X and Y counts are steps on
 * each side of the origin, so the grid spans −count to +count along each axis. Points are written
 * out first. Cells and frames are then built in a second pass over the same index range, minus the
 * last row and column.
 */
using System;
using System.Drawing;
using System.Collections.Generic;
using Grasshopper.Kernel;
using Grasshopper.Kernel.Types;
using Rhino.Geometry;

namespace VectorComponents.PointComponents
{
  public class Component_PointGridRectangular_OBSOLETE : GH_Component
  {
    public override GH_Exposure Exposure
    {
      get
      {
        return GH_Exposure.hidden;
      }
    }

    public Component_PointGridRectangular_OBSOLETE()
      : base("Grid Rectangular [OBSOLETE]", "RecGrid", "Generate a rectangular grid.", "Vector", "Point")
    {
    }

    protected override void RegisterInputParams(GH_Component.GH_InputParamManager pManager)
    {
      pManager.AddPlaneParameter("Base plane", "P", "Base plane of point grid", GH_ParamAccess.item, Plane.WorldXY);
      pManager.AddIntegerParameter("X count", "X", "Number of steps along the plane X direction", GH_ParamAccess.item, 5);
      pManager.AddIntegerParameter("Y count", "Y", "Number of steps along the plane Y direction", GH_ParamAccess.item, 5);
      pManager.AddNumberParameter("Grid Size", "S", "Distance between points", GH_ParamAccess.item, 1.0);
    }

    protected override void RegisterOutputParams(GH_Component.GH_OutputParamManager pManager)
    {
      pManager.AddPointParameter("Grid", "G", "Resulting point grid", GH_ParamAccess.list);
      pManager.AddCurveParameter("Cells", "C", "Grid cell outlines", GH_ParamAccess.list);
      pManager.AddPlaneParameter("Centers", "M", "Grid cell centers", GH_ParamAccess.list);
      pManager.HideParameter(2);
    }

    protected override void SolveInstance(IGH_DataAccess DA)
    {
      List<GH_Curve> Cells = new List<GH_Curve>();
      List<GH_Plane> Frames = new List<GH_Plane>();
      List<GH_Point> vert = new List<GH_Point>();

      Plane P = Plane.Unset; if (!DA.GetData(0, ref P)) return;
      int Xc = 0; if (!DA.GetData(1, ref Xc)) return;
      int Yc = 0; if (!DA.GetData(2, ref Yc)) return;
      double Sc = 0.0; if (!DA.GetData(3, ref Sc)) return;

      if (!P.IsValid) return;

      // Negative counts become positive. The defaults 5 and 5 yield 11 × 11 = 121 points and 10 ×
      // 10 = 100 cells, and a count of 0 gives a single row of points and no cells.
      int XX = Math.Abs(Xc);
      int YY = Math.Abs(Yc);

      vert = new List<GH_Point>();
      for (int I = 0 - XX; I <= XX; I++)
      {
        // J is the inner loop, so points are listed column by column along the plane Y direction
        // for each X index.
        for (int J = 0 - YY; J <= YY; J++)
        {

          double x = I * Sc;
          double y = J * Sc;
          vert.Add(new GH_Point(P.PointAt(x, y)));
        }
      }

      DA.SetDataList(0, vert);

      // Create quads
      Cells = new List<GH_Curve>();
      Frames = new List<GH_Plane>();

      // Stopping at XX − 1 keeps I + 1 inside the point range, so each cell's far corner is an
      // existing grid point.
      for (int I = 0 - XX; I <= XX - 1; I++)
      {
        for (int J = 0 - YY; J <= YY - 1; J++)
        {
          Polyline poly = new Polyline();
          poly.Add(P.PointAt((I + 0) * Sc, (J + 0) * Sc));
          poly.Add(P.PointAt((I + 1) * Sc, (J + 0) * Sc));
          poly.Add(P.PointAt((I + 1) * Sc, (J + 1) * Sc));
          poly.Add(P.PointAt((I + 0) * Sc, (J + 1) * Sc));
          // Repeating the first vertex closes the quad with five vertices, which run
          // counterclockwise in plane coordinates when Sc is positive.
          poly.Add(poly.First);
          Cells.Add(new GH_Curve(new PolylineCurve(poly)));

          // Plane is a struct, so newP is a copy and moving its origin leaves P intact, while each
          // frame keeps P's axes.
          Plane newP = P;
          newP.Origin = P.PointAt((I + 0.5) * Sc, (J + 0.5) * Sc);
          Frames.Add(new GH_Plane(newP));

        }
      }

      DA.SetDataList(1, Cells);
      DA.SetDataList(2, Frames);

    }

    public override Guid ComponentGuid
    {
      get
      {
        return new Guid("{99F1E47C-978D-468f-BB3D-A3DF44552A8E}");
      }
    }

  }

}
