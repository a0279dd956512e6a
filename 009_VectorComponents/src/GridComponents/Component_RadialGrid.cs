/*
 * Builds a radial grid from a base plane, ring spacing, ring count and sector count, and returns
 * closed cell outlines and node points as data trees. SolveInstance reads all four inputs and
 * validates them first. A missing input or a failed check returns before any output is set. Each
 * ring's sectors are gathered into one list and placed on their own branch, whose path is the
 * target path, then the iteration index, then the ring number.
 */
using Grasshopper.Kernel;
using System;
using Grasshopper.Kernel.Data;
using Grasshopper.Kernel.Types;
using Rhino.Geometry;
using VectorComponents.My.Resources;

namespace VectorComponents.GridComponents
{
    public class Component_RadialGrid : GH_Component
    {

        // ================ Constructors ================

        public Component_RadialGrid() : base("Radial", "RadGrid", "2D radial grid", "Vector",
            "Grid")
        {

        }



        // ================ Parameters ================

        // --- Input Parameters ---
        protected override void RegisterInputParams(GH_InputParamManager pManager)
        {
            // With these defaults the grid has five rings of unit spacing and twenty sectors on
            // the world XY plane.
            pManager.AddPlaneParameter("Plane", "P", "Base plane for grid", GH_ParamAccess.item, Plane.WorldXY);
            pManager.AddNumberParameter("Size", "S", "Distance between concentric grid loops", GH_ParamAccess.item, 1);
            pManager.AddIntegerParameter("Extent R", "Er", "Number of grid cells in radial direction", GH_ParamAccess.item, 5);
            pManager.AddIntegerParameter("Extent P", "Ep", "Number of grid cells in polar direction", GH_ParamAccess.item, 20);
        }


        // --- Output Parameters ---
        protected override void RegisterOutputParams(GH_OutputParamManager pManager)
        {
            pManager.AddCurveParameter("Cells", "C", "Grid cell outlines", GH_ParamAccess.tree);
            pManager.AddPointParameter("Points", "P", "Points at grid nodes", GH_ParamAccess.tree);
            // Index 1 is the Points output, so only the cell outlines preview by default.
            pManager.HideParameter(1);
        }



        // ================ Properties ================

        public override GH_Exposure Exposure
        {
            get { return GH_Exposure.primary | GH_Exposure.obscure; }
        }

        public override Guid ComponentGuid
        {
            // Grasshopper matches saved components to this GUID, so changing it breaks existing
            // definitions that use the component.
            get { return new Guid("{66EEDC35-187D-4dab-B49B-408491B1255F}"); }
        }

        protected override System.Drawing.Bitmap Icon
        {
            get { return Resources.RadialGrid_24x24; }
        }



        // ================ Methods ================

        // --- Solve ---
        protected override void SolveInstance(IGH_DataAccess DA)
        {
            // Declare variables
            GH_Structure<GH_Curve> cellTree = new GH_Structure<GH_Curve>();
            GH_Structure<GH_Point> pointTree = new GH_Structure<GH_Point>();
            GH_Path myPath;
            int extent_Polar = default(int), extent_Radial = default(int);
            Plane basePlane = Plane.Unset;
            double cellSize = default(double);
            int i, j;
            var loopTo = default(int);


            // Retrieve inputs
            if ( !DA.GetData(0, ref basePlane) )
            {
                return;
            }
            if ( !DA.GetData(1, ref cellSize) )
            {
                return;
            }
            if ( !DA.GetData(2, ref extent_Radial) )
            {
                return;
            }
            if ( !DA.GetData(3, ref extent_Polar) )
            {
                return;
            }


            // Validate inputs
            if ( !basePlane.IsValid )
            {
                AddRuntimeMessage(GH_RuntimeMessageLevel.Error, "Invalid plane for Grid");
                return;
            }
            if ( extent_Radial < 1 )
            {
                AddRuntimeMessage(GH_RuntimeMessageLevel.Error, "Grid radial extents cannot be less than 1.");
                return;
            }
            if ( extent_Polar < 3 )
            {
                AddRuntimeMessage(GH_RuntimeMessageLevel.Error, "Grid polar extents cannot be less than 3.");
                return;
            }


            // Create grid
            myPath = new GH_Path(DA.ParameterTargetPath(0));
            // Appending the target index keeps the grids from separate input items on separate
            // branches when one branch holds several planes.
            myPath = myPath.AppendElement(DA.ParameterTargetIndex(0));
            int k = -1;
            loopTo = extent_Radial;
            // The bound is inclusive, so one extra ring runs. Its cells are dropped at the check
            // below, but its points form the outermost ring of nodes. For example, with Er=5 and
            // S=1 the cells span radii 0 to 5 in five rings, while points sit at radii 0, 1, 2, 3,
            // 4 and 5.
            for ( i = 0; i <= loopTo; i++ )
            {
                // k always equals i, and it supplies the ring's branch number.
                k = checked(k + 1);

                double d0 = ( i + 0 ) * cellSize;
                double d1 = ( i + 1 ) * cellSize;

                var curves = new System.Collections.Generic.List<GH_Curve>();
                var points = new System.Collections.Generic.List<GH_Point>();

                var loopTo1 = checked(extent_Polar - 1);
                for ( j = 0; j <= loopTo1; j++ )
                {
                    // Each sector spans 2π/Ep, so Ep=20 gives 18° per sector. Sine feeds the
                    // plane's X and cosine its Y, so angle zero lies along the plane's Y axis and
                    // angles sweep toward X.
                    double theta0 = (2.0 * Math.PI) / extent_Polar * j;
                    double theta1 = (2.0 * Math.PI) / extent_Polar * checked(j + 1);

                    // The corners are added as inner-start, outer-start, outer-end and inner-end,
                    // then the first is repeated to close the loop.
                    var plLn = new Polyline(5);
                    plLn.Add(basePlane.PointAt(d0 * Math.Sin(theta0), d0 * Math.Cos(theta0)));
                    plLn.Add(basePlane.PointAt(d1 * Math.Sin(theta0), d1 * Math.Cos(theta0)));
                    plLn.Add(basePlane.PointAt(d1 * Math.Sin(theta1), d1 * Math.Cos(theta1)));
                    plLn.Add(basePlane.PointAt(d0 * Math.Sin(theta1), d0 * Math.Cos(theta1)));
                    plLn.Add(plLn[0]);

                    // On ring 0, d0 is zero, so both inner corners fall on the plane origin.
                    // Removing the zero-length segment leaves a triangle.
                    if ( i == 0 )
                    {
                        plLn.DeleteShortSegments(1e-32); // remove 0-length lines on first ring
                    }

                    curves.Add(new GH_Curve(new PolylineCurve(plLn)));
                    // The node is the cell's inner corner at theta0, so ring i contributes Ep
                    // points at radius i*S.
                    points.Add(new GH_Point(plLn[0]));
                }

                if (i < extent_Radial)
                {
                    cellTree.AppendRange(curves, myPath.AppendElement(k));
                }
                pointTree.AppendRange(points, myPath.AppendElement(k));
            }


            // Set outputs
            DA.SetDataTree(0, cellTree);
            DA.SetDataTree(1, pointTree);
        }

    }
}
