/*
 * Builds a planar grid of rectangular cells on a base plane and outputs the cell outlines as
 * closed polyline curves plus the grid corner points, both as trees with one branch per column.
 * SolveInstance reads the plane, the two cell sizes and the two cell counts, and rejects an
 * invalid plane or counts below 1. It then walks columns i and rows j, going one past each count
 * so the far edges also get corner points. Coordinates are plane-local, so every point comes from
 * the plane's PointAt.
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
    public class Component_RectangularGrid_OBSOLETE : GH_Component
    {
        public Component_RectangularGrid_OBSOLETE()
          : base("Rectangular", "RecGrid",
                "2D grid with rectangular cells",
                "Vector", "Grid")
        {
        }

        protected override void RegisterInputParams(GH_InputParamManager pManager)
        {
            pManager.AddPlaneParameter("Plane", "P", "Base plane for grid", GH_ParamAccess.item, Plane.WorldXY);
            pManager.AddNumberParameter("Size X", "Sx", "Size of grid cells in base plane x-direction", GH_ParamAccess.item, 1.0);
            pManager.AddNumberParameter("Size Y", "Sy", "Size of grid cells in base plane y-direction", GH_ParamAccess.item, 2.0);
            pManager.AddIntegerParameter("Extent X", "Ex", "Number of grid cells in base plane x direction", GH_ParamAccess.item, 10);
            pManager.AddIntegerParameter("Extent Y", "Ey", "Number of grid cells in base plane y direction", GH_ParamAccess.item, 5);
        }

        protected override void RegisterOutputParams(GH_OutputParamManager pManager)
        {
            pManager.AddCurveParameter("Cells", "C", "Grid cell outlines", GH_ParamAccess.tree);
            pManager.AddPointParameter("Points", "P", "Points at grid corners", GH_ParamAccess.tree);
            pManager.HideParameter(1);
        }

        /// <summary>
        /// Hidden exposure keeps the component off the toolbar while its GUID still identifies
        /// placed instances.
        /// </summary>
        public override GH_Exposure Exposure => GH_Exposure.hidden;

        public override Guid ComponentGuid
        {
            get { return new Guid("{FDEDCD0A-AD40-4307-959D-D2891E2F533E}"); }
        }

        protected override System.Drawing.Bitmap Icon => My.Resources.Resources.RectangularGrid_24x24;

        protected override void SolveInstance(IGH_DataAccess DA)
        {
            Plane gridPlane = Plane.Unset;
            if (!DA.GetData(0, ref gridPlane)) return;

            double size_X = 0;
            if (!DA.GetData(1, ref size_X)) return;

            double size_Y = 0;
            if (!DA.GetData(2, ref size_Y)) return;

            int extent_X = 0;
            if (!DA.GetData(3, ref extent_X)) return;

            int extent_Y = 0;
            if (!DA.GetData(4, ref extent_Y)) return;

            // These checks run only after every input has data; a missing input returns earlier
            // without any message.
            if (!gridPlane.IsValid)
            {
                AddRuntimeMessage(GH_RuntimeMessageLevel.Error, "Invalid plane for Grid");
                return;
            }

            // Only the counts are checked; the sizes go into the geometry as given.
            if (extent_X < 1 || extent_Y < 1 )
            {
                AddRuntimeMessage(GH_RuntimeMessageLevel.Error, "Grid extents cannot be less than 1.");
                return;
            }

            var curves = new GH_Structure<GH_Curve>();
            var points = new GH_Structure<GH_Point>();

            // Paths start from the plane input's target path plus its target index, e.g. {0;1}, so
            // each solved plane gets its own sub-tree.
            GH_Path temp_path = new GH_Path(DA.ParameterTargetPath(0));
            temp_path = temp_path.AppendElement(DA.ParameterTargetIndex(0));

            int pCount = -1;
            // i runs to extent_X inclusive so the last column of corner points is produced; with
            // Ex = 10 and Ey = 5 the loops yield 11 × 6 = 66 points but only 10 × 5 = 50 cells.
            for (int i = 0; i <= extent_X; i++)
            {
                pCount++;

                var temp_curves = new List<GH_Curve>();
                var temp_points = new List<GH_Point>();

                // xVal0 is the column's lower edge in plane units, e.g. i = 3 and Sx = 1.0 give
                // 3.0; xVal1 is used only for cells.
                var xVal0 = i * size_X;
                var xVal1 = xVal0 + size_X;
                
                for (int j = 0; j <= extent_Y; j++)
                {
                    var yVal0 = j * size_Y;
                    var yVal1 = yVal0 + size_Y;
                    
                    // The extra column and row contribute corner points only, never a cell.
                    if (i < extent_X && j < extent_Y)
                    {
                        // Five vertices with the first repeated at the end close the outline; for
                        // positive sizes the corners run counter-clockwise in the plane's own x-y
                        // frame.
                        var rectangle = new Polyline(5)
                        {
                            gridPlane.PointAt(xVal0, yVal0),
                            gridPlane.PointAt(xVal1, yVal0),
                            gridPlane.PointAt(xVal1, yVal1),
                            gridPlane.PointAt(xVal0, yVal1),
                            gridPlane.PointAt(xVal0, yVal0)
                        };

                        temp_curves.Add(new GH_Curve(new PolylineCurve(rectangle)));
                    }
                    // Each pass adds the lower-left corner of cell (i, j), and the extra column
                    // and row complete the set of grid corners.
                    temp_points.Add(new GH_Point(gridPlane.PointAt(xVal0, yVal0)));
                }

                points.AppendRange(temp_points, temp_path.AppendElement(pCount));
                // The last column has no cells, so the curve tree gets extent_X branches while the
                // point tree gets extent_X + 1, with matching paths for the shared columns.
                if (i < extent_X) curves.AppendRange(temp_curves, temp_path.AppendElement(pCount));
            }

            DA.SetDataTree(0, curves);
            DA.SetDataTree(1, points);
        }
    }
}
