/*
 * Builds a closed planar outline from a base plane and a list of bounding planes. Each bounding
 * plane is intersected with the base plane to get a line. Those lines are mapped into the base
 * plane's own u,v coordinates, and a square Voronoi cell around the local origin is sliced by each
 * of them. The remaining cell polygon is moved from world XY back onto the base plane and output.
 * The cell grows with the spread of the pairwise line intersections so that the starting square
 * encloses them.
 */
using System;
using System.Collections.Generic;

using Grasshopper.Kernel;

using Rhino.Geometry;

using VectorComponents.My.Resources;
using Grasshopper.Kernel.Geometry;
using Grasshopper.Kernel.Geometry.Voronoi;

namespace VectorComponents.PlaneComponents
{
  public class Component_PlaneSliceRegion : GH_Component
  {
    public Component_PlaneSliceRegion() : base("Plane Region", "PlReg", "Create a bounded region from intersecting planes.", "Intersect", "Mathematical")
    {
    }

    protected override void RegisterInputParams(GH_InputParamManager pManager)
    {
      pManager.AddPlaneParameter("Plane", "P", "Region plane and origin", GH_ParamAccess.item, Plane.WorldXY);
      pManager.AddPlaneParameter("Bounds", "B", "Region bounding planes", GH_ParamAccess.list);
    }

    protected override void RegisterOutputParams(GH_OutputParamManager pManager)
    {
      pManager.AddCurveParameter("Region", "R", "Bounded region", GH_ParamAccess.item);
    }

    public override GH_Exposure Exposure
    {
      get { return GH_Exposure.secondary | GH_Exposure.obscure; }
    }

    protected override System.Drawing.Bitmap Icon
    {
      get { return Resources.PlaneRegion_24x24; }
    }

    public override Guid ComponentGuid
    {
      // Grasshopper matches saved components to this class by this id, so changing it stops
      // existing files from finding the component.
      get { return new Guid("80E3614A-25AE-43E7-BB0A-760E68ADE864"); }
    }

    protected override void SolveInstance(IGH_DataAccess DA)
    {
      var base_plane = Plane.Unset;
      var planes = new List<Plane>();
      if (!DA.GetData(0, ref base_plane)) return;
      if (!DA.GetDataList(1, planes)) return;

      if (!base_plane.IsValid)
      {
        return;
      }

      // Planes that are invalid, or that do not intersect the base plane (for example parallel
      // ones), add no line and are skipped without a message.
      var clipping_lines = new List<Line>();
      foreach (var p in planes)
      {
        if (!p.IsValid)
        {
          continue;
        }

        Line bisector;
        if (!Rhino.Geometry.Intersect.Intersection.PlanePlane(base_plane, p, out bisector))
        {
          continue;
        }

        clipping_lines.Add(bisector);
      }

      // The size starts at 10 and grows to the distance of the farthest pairwise intersection
      // midpoint. For example, a midpoint 25 units from the origin raises it to 25.
      var cell_size = 10.0;
      var midpoints = new List<Point3d>();
      for (var i = 0; i <= clipping_lines.Count - 2; i++)
      {
        for (var j = i + 1; j <= clipping_lines.Count - 1; j++)
        {
          double ti, tj;
          Rhino.Geometry.Intersect.Intersection.LineLine(clipping_lines[i], clipping_lines[j], out ti, out tj);

          var Li = clipping_lines[i];
          var Pi = Li.PointAt(ti);
          var Lj = clipping_lines[j];
          var Pj = Lj.PointAt(tj);

          var midpoint = 0.5 * (Pi + Pj);
          var distance = base_plane.Origin.DistanceTo(midpoint);

          // Nearly parallel lines meet extremely far away, and such pairs are ignored so they
          // cannot inflate the cell size.
          if (distance > 1.0e10)
          {
            continue;
          }

          cell_size = Math.Max(cell_size, distance);

          midpoints.Add(midpoint);
        }
      }

      if (clipping_lines.Count < 3)
      {
        AddRuntimeMessage(GH_RuntimeMessageLevel.Error, "At least 3 valid intersections are needed to create a planar region");
        return;
      }

      // ClosestParameter gives each endpoint's u,v on the base plane, so the edges live in the
      // plane's local 2D frame centred on its origin, which matches the cell centred at (0,0).
      var edges = new List<Line2>();
      foreach (var clip in clipping_lines)
      {
        double t0, t1, t2, t3;
        base_plane.ClosestParameter(clip.From, out t0, out t1);
        base_plane.ClosestParameter(clip.To, out t2, out t3);
        edges.Add(new Line2(t0, t1, t2, t3));
      }

      // Compute region
      var cell = new Cell2(new Node2(0.0, 0.0), cell_size);
      foreach (var clip in edges)
      {
        cell.Slice(clip);
      }

      var polyline = cell.ToPolyline();
      if (polyline == null) return;
      // A closed triangle already has four vertices (three corners plus the repeated start), so
      // fewer than four means no bounded region came out.
      if (polyline.Count < 4) return;

      // Maps the local 2D result back into world space so it lies on the base plane.
      polyline.Transform(Transform.PlaneToPlane(Plane.WorldXY, base_plane));

      DA.SetData(0, polyline);
    }
  }
}
