/*
 * Grasshopper component that scatters a given number of points through a box so that they spread
 * out evenly, optionally around a set of existing points. SolveInstance validates the inputs and
 * hands them to a BoxSolver. The solver gives PopulationSolver the box bounds and random candidate
 * points inside the box, and the base class chooses which candidates to keep. The same seed and
 * inputs reproduce the same population.
 */
using System;
using System.Collections.Generic;
using Grasshopper.Kernel;
using Rhino.Geometry;

namespace VectorComponents.PointComponents
{

  public class Component_PopulateBox : GH_Component
  {

    public Component_PopulateBox()
      : base("Populate 3D", "Pop3D", "Populate a 3-Dimensional region with points", "Vector", "Grid")
    {
    }

    protected override System.Drawing.Bitmap Icon
    {
      get
      {
        return My.Resources.Resources.Populate3D_24x24;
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
        return new Guid("{E202025B-DC8E-4c51-AE19-4415B172886F}");
      }
    }

    protected override void RegisterInputParams(GH_Component.GH_InputParamManager pManager)
    {
      Box defval = new Box(Plane.WorldXY, new Interval(0, 10), new Interval(0, 10), new Interval(0, 2));
      pManager.AddBoxParameter("Region", "R", "Box that defines the 3D region for point insertion", GH_ParamAccess.item, defval);
      pManager.AddIntegerParameter("Count", "N", "Number of points to add", GH_ParamAccess.item, 100);
      pManager.AddIntegerParameter("Seed", "S", "Random seed for insertion", GH_ParamAccess.item, 1);
      pManager.AddPointParameter("Points", "P", "Optional pre-existing population", GH_ParamAccess.list);
      // Index 3 is the existing-points input; making it optional lets the component run with no
      // prior population.
      pManager[3].Optional = true;
    }

    protected override void RegisterOutputParams(GH_Component.GH_OutputParamManager pManager)
    {
      pManager.AddPointParameter("Population", "P", "Population of inserted points", GH_ParamAccess.list);
    }

    protected override void SolveInstance(IGH_DataAccess DA)
    {
      // Input variables
      Box box = Box.Unset; if (!DA.GetData(0, ref box)) return;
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
      if (!box.IsValid) return;
      // Only a box with all three sizes zero is rejected; a flat box with one or two zero sizes is
      // still populated, within a plane or along a line.
      if ((box.X.Length == 0) && (box.Y.Length == 0) && (box.Z.Length == 0))
      {
        AddRuntimeMessage(GH_RuntimeMessageLevel.Error, "Region cannot be a singularity");
        return;
      }

      // Populate
      BoxSolver solver = new BoxSolver(box, seed);
      var output = solver.Populate(count, points);
      DA.SetDataList(0, output);

    }

    /// <summary>
    /// Adapts a Box to PopulationSolver: its bounds set the search tree's extents, and NextPoint
    /// draws candidates inside it.
    /// </summary>
    private class BoxSolver : PopulationSolver
    {

      private Box m_box;

      public BoxSolver(Box box, int seed)
        : base(seed)
      {
        m_box = box;
      }

      protected override BoundingBox BoundingBox()
      {
        return m_box.BoundingBox;
      }

      protected override Point3d NextPoint()
      {
        // Each RandomNumber is in [0, 1), and the three calls run left to right, consuming the
        // seeded sequence as the x, y and z normalized parameters that PointAt maps across the
        // box.
        return m_box.PointAt(RandomNumber(), RandomNumber(), RandomNumber());
      }

    }

  }

}
