/*
 * Builds a polar grid on a base plane: concentric rings of equal width split into equal angular
 * sectors. Each cell is output as a closed polyline, with its first corner as a node point.
 * SolveInstance reads the plane, ring width and two counts, and rejects an invalid plane, fewer
 * than 1 ring or fewer than 3 sectors. It then loops over rings outward and sectors around. Each
 * ring becomes one branch in both trees, under the input's path and item index plus the ring
 * number.
 */
using System;
using System.Collections.Generic;
using System.Drawing;

using Grasshopper.Kernel;
using Grasshopper.Kernel.Data;
using Grasshopper.Kernel.Types;
using Rhino.Geometry;

namespace VectorComponents.GridComponents
{
    public class Component_RadialGrid_OBSOLETE : GH_Component
    {
        public Component_RadialGrid_OBSOLETE() : base("Radial", "RadGrid", "2D radial grid", "Vector", "Grid") { }

        protected override void RegisterInputParams(GH_InputParamManager pManager)
        {
            pManager.AddPlaneParameter("Plane", "P", "Base plane for grid", GH_ParamAccess.item, Plane.WorldXY);
            pManager.AddNumberParameter("Size", "S", "Distance between concentric grid loops", GH_ParamAccess.item, 1.0);
            pManager.AddIntegerParameter("Extent R", "Er", "Number of grid cells in radial direction", GH_ParamAccess.item, 5);
            pManager.AddIntegerParameter("Extent P", "Ep", "Number of grid cells in polar direction", GH_ParamAccess.item, 20);
        }

        protected override void RegisterOutputParams(GH_OutputParamManager pManager)
        {
            pManager.AddCurveParameter("Cells", "C", "Grid cell outlines", GH_ParamAccess.tree);
            pManager.AddPointParameter("Points", "P", "Points at grid nodes", GH_ParamAccess.tree);
            pManager.HideParameter(1);
        }

        public override GH_Exposure Exposure
        {
            // Hidden exposure keeps the component off the toolbar, while its GUID still lets
            // definitions that already contain it load.
            get { return GH_Exposure.hidden; }
        }


        public override Guid ComponentGuid
        {
            get { return new Guid("{773183D0-8C00-4fe4-A38C-F8D2408B7415}"); }
        }


        protected override Bitmap Icon
        {
            get { return My.Resources.Resources.RadialGrid_24x24; }
        }


        protected override void SolveInstance(IGH_DataAccess DA)
        {
            GH_Path _Path;
           
            int _Ex = default(int);
            int _Ey = default(int);

            int _Index = default(int);
            double _R0;
            double _R1;
            int i = default(int);
            double T0;
            double T1;
            Polyline _Cell = default(Polyline);
            int j = default(int);
            System.Collections.Generic.List<GH_Curve> _Contours;
            System.Collections.Generic.List<GH_Point> _Points;
            GH_Structure<GH_Curve> _Curves;
            GH_Structure<GH_Point> _Nodes;
            Plane _Base_Plane = Plane.Unset;
            if (!(DA.GetData(0, ref _Base_Plane)))
            {
                return;
            }

            double _Base_PlaneSize_D = default(double);
            if (!(DA.GetData(1, ref _Base_PlaneSize_D)))
            {
                return;
            }

            if (!(DA.GetData(2, ref _Ex)))
            {
                return;
            }

            if (!(DA.GetData(3, ref _Ey)))
            {
                return;
            }

            // Ensure that plane and count are valid
            if (!(_Base_Plane.IsValid))
            {
                AddRuntimeMessage(GH_RuntimeMessageLevel.Error, "Invalid plane for Grid");
                return;
            }

            if (_Ex < 1)
            {
                AddRuntimeMessage(GH_RuntimeMessageLevel.Error, "Grid radial extents cannot be less than 1.");
                return;
            }

            // With 2 sectors, the inner-ring corners at angles 0 and π lie on one line through the
            // centre, so those cells would collapse to lines.
            if (_Ey < 3)
            {
                AddRuntimeMessage(GH_RuntimeMessageLevel.Error, "Grid polar extents cannot be less than 3.");
                return;
            }
            _Curves = new GH_Structure<GH_Curve>();
            _Nodes = new GH_Structure<GH_Point>();
            _Path = new GH_Path(DA.ParameterTargetPath(0));
            _Path = _Path.AppendElement(DA.ParameterTargetIndex(0));

            _Index = -1;
            for (i = 0; i <= checked(_Ex - 1); i += 1)
            {
                _Index = checked(_Index + 1);
                // Ring i spans radii i·S to (i+1)·S; for example, S = 1 and i = 2 give 2 to 3. The
                // innermost ring has _R0 = 0.
                _R0 = checked(i + 0) * _Base_PlaneSize_D;
                _R1 = checked(i + 1) * _Base_PlaneSize_D;

                _Contours = new System.Collections.Generic.List<GH_Curve>();
                _Points = new System.Collections.Generic.List<GH_Point>();
                for (j = 0; j <= checked(_Ey - 1); j += 1)
                {
                    // 2*Math.PI is a double, so the division by the integer count is
                    // floating-point. With Ep = 20, each sector spans π/10 rad (18°).
                    T0 = 2 * System.Math.PI / _Ey * j;
                    T1 = 2 * System.Math.PI / _Ey * checked(j + 1);

                    _Cell = new Polyline(5);
                    // Coordinates are (R·sin T, R·cos T), so angle 0 lies on the plane's y-axis
                    // and angles increase toward its x-axis. The cell runs inner-start,
                    // outer-start, outer-end, inner-end, and closes on the first point.
                    _Cell.Add(_Base_Plane.PointAt(_R0 * System.Math.Sin(T0), _R0 * System.Math.Cos(T0)));
                    _Cell.Add(_Base_Plane.PointAt(_R1 * System.Math.Sin(T0), _R1 * System.Math.Cos(T0)));
                    _Cell.Add(_Base_Plane.PointAt(_R1 * System.Math.Sin(T1), _R1 * System.Math.Cos(T1)));
                    _Cell.Add(_Base_Plane.PointAt(_R0 * System.Math.Sin(T1), _R0 * System.Math.Cos(T1)));
                    _Cell.Add(_Cell[0]);

                    // Remove the degenerate segment at _R0 = 0.0
                    if (i == 0)
                    {
                        // In the first ring, both inner corners sit at the plane origin, so the
                        // segment from the fourth point back to the first has zero length;
                        // removing it leaves a three-corner wedge. The tiny tolerance only catches
                        // points that coincide.
                        _Cell.DeleteShortSegments(1e-32);
                    }
                    
                    _Contours.Add(new GH_Curve(new PolylineCurve(_Cell)));
                    // The node is the cell's first vertex, the inner corner at angle T0, so every
                    // node of the first ring sits at the plane origin.
                    _Points.Add(new GH_Point(_Cell[0]));
                }

                // Cells and nodes share the branch path, keeping item k in each tree aligned.
                _Curves.AppendRange(_Contours, _Path.AppendElement(_Index));
                _Nodes.AppendRange(_Points, _Path.AppendElement(_Index));
            }

            DA.SetDataTree(0, _Curves);
            DA.SetDataTree(1, _Nodes);
        }
    }
}
