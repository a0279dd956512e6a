/*
 * Grasshopper component that scatters a given number of evenly spread points over a rectangle,
 * optionally around existing points. SolveInstance checks the count and the region. A
 * RectangleSolver then feeds PopulationSolver the rectangle's bounds and random candidates inside
 * it, and the base class picks the ones to keep. Results repeat for the same seed and inputs.
 */
using System;
using System.Collections.Generic;
using Grasshopper.Kernel;
using Rhino.Geometry;

namespace VectorComponents.PointComponents
{

  public class Component_PopulateRectangle : GH_Component
  {

    public Component_PopulateRectangle()
      : base("Populate 2D", "Pop2D", "Populate a 2-Dimensional region with points", "Vector", "Grid")
    {
    }

    protected override System.Drawing.Bitmap Icon
    {
      get
      {
        return My.Resources.Resources.Populate2D_24x24;
      }
    }

    public override GH_Exposure Exposure
    {
      get
      {
        return GH_Exposure.secondary;
      }
    }

    public override Guid ComponentGuid
    {
      get
      {
        return new Guid("{E2D958E8-9F08-44f7-BF47-A684882D0B2A}");
      }
    }

    protected override void RegisterInputParams(GH_Component.GH_InputParamManager pManager)
    {
      // The default region is a 20 by 10 rectangle on the world XY plane, starting at its origin.
      Rectangle3d defval = new Rectangle3d(Plane.WorldXY, 20, 10);
      pManager.AddRectangleParameter("Region", "R", "Rectangle that defines the 2D region for point insertion", GH_ParamAccess.item, defval);
      pManager.AddIntegerParameter("Count", "N", "Number of points to add", GH_ParamAccess.item, 100);
      pManager.AddIntegerParameter("Seed", "S", "Random seed for insertion", GH_ParamAccess.item, 1);
      pManager.AddPointParameter("Points", "P", "Optional pre-existing population", GH_ParamAccess.list);
      pManager[3].Optional = true;
    }

    protected override void RegisterOutputParams(GH_Component.GH_OutputParamManager pManager)
    {
      pManager.AddPointParameter("Population", "P", "Population of inserted points", GH_ParamAccess.list);
    }

    protected override void SolveInstance(IGH_DataAccess DA)
    {
      // Input variables
      Rectangle3d rectangle = Rectangle3d.Unset; if (!DA.GetData(0, ref rectangle)) return;
      int count = 0; if (!DA.GetData(1, ref count)) return;
      int seed = 0; if (!DA.GetData(2, ref seed)) return;
      List<Point3d> points = new List<Point3d>();
      DA.GetDataList(3, points);

      // Validate data
      if (count == 0) return;
      if (count < 0)
      {
        AddRuntimeMessage(GH_RuntimeMessageLevel.Error, "Count must be a positive value");
        return;
      }
      if (!rectangle.IsValid) return;
      // A rectangle is refused only when both sides are zero; with one zero side it is a line
      // segment, which still gets populated.
      if (rectangle.X.Length == 0 && rectangle.Y.Length == 0)
      {
        AddRuntimeMessage(GH_RuntimeMessageLevel.Error, "Region cannot be a singularity");
        return;
      }

      // Populate
      RectangleSolver solver = new RectangleSolver(rectangle, seed);
      // Output holds only the newly inserted points; the optional existing points steer placement
      // but are not repeated in the result.
      var output = solver.Populate(count, points);
      DA.SetDataList(0, output);

    }

    private class RectangleSolver : PopulationSolver
    {

      private Rectangle3d m_rectangle;

      public RectangleSolver(Rectangle3d rectangle, int seed)
        : base(seed)
      {
        m_rectangle = rectangle;
      }

      protected override BoundingBox BoundingBox()
      {
        return m_rectangle.BoundingBox;
      }

      protected override Point3d NextPoint()
      {
        // Two draws in [0, 1) act as normalized width and height parameters, so candidates fall
        // inside the rectangle.
        return m_rectangle.PointAt(RandomNumber(), RandomNumber());
      }

    }

  }

}
