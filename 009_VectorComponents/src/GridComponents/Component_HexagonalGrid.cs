/*
 * Builds a grid of flat-topped hexagons on a base plane, column by column, and outputs each cell
 * outline and its centre point as data trees. SolveInstance reads the plane, radius and two
 * counts, and stops with an error if the plane is invalid or a count is below 1. It then walks Ex
 * columns by Ey rows. Each column becomes one branch in both trees, keyed by the current input
 * path and item index plus the column number, so cells and centres share paths and order.
 */
using System;
using System.Collections.Generic;
// Component for Hexagonal Grid
using System.Drawing;
using System.Windows.Forms;

using Grasshopper;
using Grasshopper.Kernel;
using Grasshopper.Kernel.Data;
using Grasshopper.Kernel.Types;
using Rhino.Geometry;

namespace VectorComponents.GridComponents
{
    public class Component_HexagonalGrid : GH_Component
    {
        public Component_HexagonalGrid() : base("Hexagonal", "HexGrid", "2D grid with hexagonal cells", "Vector", "Grid") { }

        protected override void RegisterInputParams(GH_InputParamManager pManager)
        {
            pManager.AddPlaneParameter("Plane", "P", "Base plane for grid", GH_ParamAccess.item, Plane.WorldXY);
            pManager.AddNumberParameter("Size", "S", "Size of hexagon radius", GH_ParamAccess.item, 1.0);
            pManager.AddIntegerParameter("Extent X", "Ex", "Number of grid cells in base plane x directions", GH_ParamAccess.item, 5);
            pManager.AddIntegerParameter("Extent Y", "Ey", "Number of grid cells in base plane y directions", GH_ParamAccess.item, 5);
        }

        protected override void RegisterOutputParams(GH_OutputParamManager pManager)
        {
            pManager.AddCurveParameter("Cells", "C", "Grid cell outlines", GH_ParamAccess.tree);
            pManager.AddPointParameter("Points", "P", "Points at grid centers", GH_ParamAccess.tree);
            // Index 1 is the Points output; hiding it keeps the centre points out of the viewport
            // preview while the data still flows downstream.
            pManager.HideParameter(1);
        }

        public override GH_Exposure Exposure
        {
            get { return GH_Exposure.primary | GH_Exposure.obscure; }
        }

        public override Guid ComponentGuid
        {
            // The GUID identifies the component in saved definitions, so it has to stay unchanged.
            get { return new Guid("{125DC122-8544-4617-945E-BB9A0C101C50}"); }
        }
        
        protected override Bitmap Icon
        {
            get { return My.Resources.Resources.HexagonalGrid_24x24; }
        }
        
        protected override void SolveInstance(IGH_DataAccess DA)
        {
            GH_Path _Path;
           
            int _Ex = default(int);
            int _Ey = default(int);
            double _H;
            double _R1;
            double _R2;

            int _Index = default(int);
            double _Offset;
            double X;
            int i = default(int);
            int j = default(int);
            double Y;
            Polyline _Hexagon = default(Polyline);
            System.Collections.Generic.List<GH_Curve> _Hexagons;
            System.Collections.Generic.List<GH_Point> _Points;
            GH_Structure<GH_Curve> _Contours;
            GH_Structure<GH_Point> _Nodes;
            Plane _Base_Plane = Plane.Unset;
            if (!DA.GetData(0, ref _Base_Plane))
            {
                return;
            }

            double _Base_PlaneSize_D = default(double);
            if (!DA.GetData(1, ref _Base_PlaneSize_D))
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

            if (_Ex < 1 || _Ey < 1)
            {
                AddRuntimeMessage(GH_RuntimeMessageLevel.Error, "Grid extents cannot be less than 1.");
                return;
            }

            // _H is the apothem, S·√3/2, which is half the height of a flat-topped hexagon with
            // circumradius S; _R1 and _R2 are the x offsets of the side vertices and of the upper
            // and lower vertices. With S = 1: _H ≈ 0.866, _R1 = 1, _R2 = 0.5.
            _H = _Base_PlaneSize_D * Math.Sqrt(0.75);
            _R1 = _Base_PlaneSize_D;
            _R2 = _Base_PlaneSize_D * 0.5;

            // Create a new data structures
            _Contours = new GH_Structure<GH_Curve>();
            _Nodes = new GH_Structure<GH_Point>();
            // Starting from the input's own path and item index keeps separate inputs, such as
            // several planes, in separate sub-trees instead of mixing their columns.
            _Path = new GH_Path(DA.ParameterTargetPath(0));
            _Path = _Path.AppendElement(DA.ParameterTargetIndex(0));
            // _Index starts at -1 so the first column gets 0; it always equals i.
            _Index = -1;
            for (i = 0; i <= checked(_Ex - 1); i += 1)
            {
                _Index = checked(_Index + 1);
                // Column parity picks 0.0 or _H as the vertical shift, and columns sit 1.5·S
                // apart, so alternate columns move half a cell height and interlock without gaps.
                // Example with S = 1: column 1 has X = 1.5, and its cell j = 1 is centred at Y =
                // 2·0.866 + 0.866 ≈ 2.598.
                _Offset = Utility.TernaryIf(i % 2 == 0, 0.0, _H);
                X = 1.5 * i * _Base_PlaneSize_D;

                _Hexagons = new System.Collections.Generic.List<GH_Curve>();
                _Points = new System.Collections.Generic.List<GH_Point>();

                for (j = 0; j <= checked(_Ey - 1); j += 1)
                {
                    // Rows within a column are stacked 2·_H apart, the full flat-to-flat height of
                    // one hexagon.
                    Y = j * 2 * _H + _Offset;

                    // Seven vertices: six corners counter-clockwise from the right-hand point,
                    // then that point again to close the outline.
                    _Hexagon = new Polyline(7);
                    _Hexagon.Add(_Base_Plane.PointAt(X + _R1, Y));
                    _Hexagon.Add(_Base_Plane.PointAt(X + _R2, Y + _H));
                    _Hexagon.Add(_Base_Plane.PointAt(X - _R2, Y + _H));
                    _Hexagon.Add(_Base_Plane.PointAt(X - _R1, Y));
                    _Hexagon.Add(_Base_Plane.PointAt(X - _R2, Y - _H));
                    _Hexagon.Add(_Base_Plane.PointAt(X + _R2, Y - _H));
                    _Hexagon.Add(_Base_Plane.PointAt(X + _R1, Y));
                    _Hexagons.Add(new GH_Curve(new PolylineCurve(_Hexagon)));
                    _Points.Add(new GH_Point(_Base_Plane.PointAt(X, Y)));
                }
                

                // Points and cells use the same branch path, so item k in a branch of one tree
                // matches item k of the other.
                _Nodes.AppendRange(_Points, _Path.AppendElement(_Index));
                _Contours.AppendRange(_Hexagons, _Path.AppendElement(_Index));
            }

            DA.SetDataTree(0, _Contours);
            DA.SetDataTree(1, _Nodes);
        }
    }
}
