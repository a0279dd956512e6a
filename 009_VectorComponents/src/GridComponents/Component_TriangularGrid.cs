/*
 * Builds a grid of equilateral triangles on a base plane, alternating upward and downward cells,
 * and outputs each outline and its centroid as data trees. SolveInstance reads the plane, edge
 * length and two counts, and rejects an invalid plane or a count below 1. It then fills Ex columns
 * by Ey rows. Each column becomes one branch in both trees, under the input's path and item index
 * plus the column number.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
// Component for Triangular Grid
using System.Windows.Forms;

using Grasshopper.Kernel;
using Grasshopper.Kernel.Data;
using Grasshopper.Kernel.Types;
using Rhino.Geometry;

namespace VectorComponents.GridComponents
{
    public class Component_TriangularGrid : GH_Component
    {
        public Component_TriangularGrid() : base("Triangular", "TriGrid", "2D grid with triangular cells", "Vector", "Grid") { }

        protected override void RegisterInputParams(GH_InputParamManager pManager)
        {
            pManager.AddPlaneParameter("Plane", "P", "Base plane for grid", GH_ParamAccess.item, Plane.WorldXY);
            pManager.AddNumberParameter("Size", "S", "Size of triangle edges", GH_ParamAccess.item, 1.0);
            pManager.AddIntegerParameter("Extent X", "Ex", "Number of grid cells in base plane x directions", GH_ParamAccess.item, 5);
            pManager.AddIntegerParameter("Extent Y", "Ey", "Number of grid cells in base plane y directions", GH_ParamAccess.item, 5);
        }

        protected override void RegisterOutputParams(GH_OutputParamManager pManager)
        {
            pManager.AddCurveParameter("Cells", "C", "Grid cell outlines", GH_ParamAccess.tree);
            pManager.AddPointParameter("Points", "P", "Points at grid centers", GH_ParamAccess.tree);
            pManager.HideParameter(1);
        }

        public override GH_Exposure Exposure
        {
            get { return GH_Exposure.primary | GH_Exposure.obscure; }
        }


        public override Guid ComponentGuid
        {
            get { return new Guid("{86A9944B-DEA5-4126-9433-9E95FF07927A}"); }
        }


        protected override Bitmap Icon
        {
            get { return My.Resources.Resources.TriangularGrid_24x24; }
        }
        protected override void SolveInstance(IGH_DataAccess DA)
        {
            GH_Path _Path;
           
            int _Ex = default(int);
            int _Ey = default(int);
            double _H;

            int _Index = default(int);
            double X0;
            double X1;
            double XM;
            int i = default(int);
            double Y0;
            double Y1;
            int j = default(int);
            double YSum;
            Polyline _Triangle = default(Polyline);
            System.Collections.Generic.List<GH_Curve> _Triangles;
            System.Collections.Generic.List<GH_Point> _Points;
            GH_Structure<GH_Curve> _Contours;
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

            if (_Ex < 1 || _Ey < 1)
            {
                AddRuntimeMessage(GH_RuntimeMessageLevel.Error, "Grid extents cannot be less than 1.");
                return;
            }
            // _H is the height of an equilateral triangle with edge S, S·√3/2; with S = 1 it is
            // about 0.866.
            _H = _Base_PlaneSize_D * Math.Sqrt(0.75D);

            // Create a new data structures
            _Contours = new GH_Structure<GH_Curve>();
            _Nodes = new GH_Structure<GH_Point>();
            _Path = new GH_Path(DA.ParameterTargetPath(0));
            _Path = _Path.AppendElement(DA.ParameterTargetIndex(0));
            _Index = -1;
            for (i = 0; i <= checked(_Ex - 1); i += 1)
            {
                _Index = checked(_Index + 1);
                // Columns advance by only half an edge, so neighbouring columns overlap, and their
                // triangles point in opposite directions to fill the gaps between each other. X0
                // to X1 is the full base width, and XM is its midpoint.
                X0 = 0.5D * i * _Base_PlaneSize_D;
                X1 = X0 + _Base_PlaneSize_D;
                XM = 0.5D * (X0 + X1);


                _Triangles = new System.Collections.Generic.List<GH_Curve>();
                _Points = new System.Collections.Generic.List<GH_Point>();

                for (j = 0; j <= checked(_Ey - 1); j += 1)
                {
                    // Each row is one triangle height tall, from Y0 = j·_H up to Y1.
                    Y0 = j * _H;
                    Y1 = Y0 + _H;
                    _Triangle = new Polyline(4);
                    
                    // Even i + j gives an upward triangle with its base on Y0 and apex at XM on
                    // Y1; odd gives a downward one with its apex at XM on Y0 and base on Y1. This
                    // checkerboard makes adjacent cells share edges: with S = 1, cell (0,0) has
                    // the right edge (1,0)–(0.5,0.866), and cell (1,0) has that same edge.
                    if (checked(i + j) % 2 == 0)
                    {
                        _Triangle.Add(_Base_Plane.PointAt(X0, Y0));
                        _Triangle.Add(_Base_Plane.PointAt(X1, Y0));
                        _Triangle.Add(_Base_Plane.PointAt(XM, Y1));
                        _Triangle.Add(_Base_Plane.PointAt(X0, Y0));
                        // YSum adds the three vertex y values, and a third of it is the centroid
                        // height. XM is already the centroid x, because both triangle shapes are
                        // symmetric about it.
                        YSum = Y0 + Y0 + Y1;
                    }
                    else
                    {
                        _Triangle.Add(_Base_Plane.PointAt(XM, Y0));
                        _Triangle.Add(_Base_Plane.PointAt(X1, Y1));
                        _Triangle.Add(_Base_Plane.PointAt(X0, Y1));
                        _Triangle.Add(_Base_Plane.PointAt(XM, Y0));
                        YSum = Y0 + Y1 + Y1;
                    }

                    _Triangles.Add(new GH_Curve(new PolylineCurve(_Triangle)));
                    // Example: S = 1, i = 1, j = 0 is odd, so the downward triangle has vertices
                    // (1,0), (1.5,0.866), (0.5,0.866), and its centre point is (1, 0.577).
                    _Points.Add(new GH_Point(_Base_Plane.PointAt(XM, 0.3333333333333333D * YSum)));
                }
                
                
                // Add the new data to the data tree
                _Contours.AppendRange(_Triangles, _Path.AppendElement(_Index));
                // Nodes use the same branch path as the cells, keeping item k of each tree
                // aligned.
                _Nodes.AppendRange(_Points, _Path.AppendElement(_Index));
            }

            DA.SetDataTree(0, _Contours);
            DA.SetDataTree(1, _Nodes);
        }
    }
}
