/*
 * Builds a grid of square cells on a base plane and outputs each cell as a Rectangle3d plus the
 * grid corner points, both as trees with one branch per column. SolveInstance reads the plane, one
 * cell size and the two cell counts, and rejects an invalid plane or counts below 1. It walks
 * columns and rows one past the counts so the far edges also get corner points. The class also
 * accepts init code, which it routes to both count inputs.
 */
using System;
using System.Collections.Generic;
using Grasshopper.Kernel;
using Rhino.Geometry;
using Grasshopper.Kernel.Data;
using Rhino.Collections;
using Grasshopper.Kernel.Types;

namespace VectorComponents.GridComponents
{
    public class Component_SquareGrid : GH_Component, IGH_InitCodeAware
    {
        public Component_SquareGrid()
          : base("Square", "SqGrid",
                "2D grid with square cells",
                "Vector", "Grid")
        { }

        /// <summary>
        /// Init code typed when placing the component goes to inputs 2 and 3, so one value such as
        /// 8 sets both Extent X and Extent Y.
        /// </summary>
        public void SetInitCode(string code)
        {
            AssignInitCodeToInputParameter(2, code);
            AssignInitCodeToInputParameter(3, code);
        }

        protected override void RegisterInputParams(GH_InputParamManager pManager)
        {
            pManager.AddPlaneParameter("Plane", "P", "Base plane for grid", GH_ParamAccess.item, Plane.WorldXY);
            pManager.AddNumberParameter("Size", "S", "Size of grid cells", GH_ParamAccess.item, 1.0);
            pManager.AddIntegerParameter("Extent X", "Ex", "Number of grid cells in base plane x direction", GH_ParamAccess.item, 5);
            pManager.AddIntegerParameter("Extent Y", "Ey", "Number of grid cells in base plane y direction", GH_ParamAccess.item, 5);
        }

        protected override void RegisterOutputParams(GH_OutputParamManager pManager)
        {
            pManager.AddRectangleParameter("Cells", "C", "Grid cell outlines", GH_ParamAccess.item);
            pManager.AddPointParameter("Points", "P", "Points at grid corners", GH_ParamAccess.tree);
            pManager.HideParameter(1);
        }

        public override GH_Exposure Exposure => GH_Exposure.secondary;

        public override Guid ComponentGuid
        {
            get { return new Guid("{717A1E25-A075-4530-BC80-D43ECC2500D9}"); }
        }

        protected override System.Drawing.Bitmap Icon => My.Resources.Resources.SquareGrid_24x24;

        protected override void SolveInstance(IGH_DataAccess DA)
        {
            Plane gridPlane = Plane.Unset;
            if (!DA.GetData(0, ref gridPlane)) return;

            double size = 0;
            if (!DA.GetData(1, ref size))
                return;

            int extent_X = 0;
            if (!DA.GetData(2, ref extent_X)) return;

            int extent_Y = 0;
            if (!DA.GetData(3, ref extent_Y)) return;

            if (!gridPlane.IsValid)
            {
                AddRuntimeMessage(GH_RuntimeMessageLevel.Error, "Invalid grid plane");
                return;
            }

            // Only the counts are checked; the size goes into the geometry as given.
            if (extent_X < 1 || extent_Y < 1)
            {
                AddRuntimeMessage(GH_RuntimeMessageLevel.Error, "Grid extents cannot be less than 1.");
                return;
            }

            var curves = new GH_Structure<GH_Rectangle>();
            var points = new GH_Structure<GH_Point>();

            // Paths start from the plane input's target path plus its target index, so each solved
            // plane gets its own sub-tree, e.g. {0;1}.
            GH_Path temp_path = new GH_Path(DA.ParameterTargetPath(0));
            temp_path = temp_path.AppendElement(DA.ParameterTargetIndex(0));

            int pCount = -1;

            // With the default extents of 5 the loops run 6 × 6 times, giving 36 points and 25
            // cells.
            for (int i = 0; i <= extent_X; i++)
            {
                pCount++;
                var temp_curves = new List<GH_Rectangle>();
                var temp_points = new List<GH_Point>();

                // One size serves both directions, so cell (i, j) spans [i·S, (i+1)·S] in x and
                // [j·S, (j+1)·S] in y; e.g. S = 2, i = 1, j = 3 gives x 2 to 4 and y 6 to 8.
                var xVal0 = i * size;
                var xVal1 = xVal0 + size;

                for (int j = 0; j <= extent_Y; j++)
                {
                    var yVal0 = j * size;
                    var yVal1 = yVal0 + size;

                    // The extra column and row contribute corner points only, never a cell.
                    if (i < extent_X && j < extent_Y)
                    {
                        // The rectangle is built on the grid plane itself from the two intervals,
                        // so its edges follow the plane's x and y axes.
                        var rectangle = new Rectangle3d(gridPlane, new Interval(xVal0, xVal1), new Interval(yVal0, yVal1));

                        temp_curves.Add(new GH_Rectangle(rectangle));
                    }

                    // Each pass adds the lower-left corner of cell (i, j), and the extra column
                    // and row complete the set of grid corners.
                    temp_points.Add(new GH_Point(gridPlane.PointAt(xVal0, yVal0)));
                }

                points.AppendRange(temp_points, temp_path.AppendElement(pCount));
                // The last column has no cells, so the rectangle tree gets extent_X branches while
                // the point tree gets extent_X + 1, with matching paths for the shared columns.
                if (i < extent_X) curves.AppendRange(temp_curves, temp_path.AppendElement(pCount));
            }
            
            DA.SetDataTree(0, curves);
            DA.SetDataTree(1, points);
        }
    }
}
