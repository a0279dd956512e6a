/*
 * Builds a grid of rectangles on a base plane, with separate cell sizes along the plane's x and y
 * axes, and outputs the cells plus every grid corner as data trees. SolveInstance reads the plane,
 * two sizes and two counts, and rejects an invalid plane or a count below 1. It then loops one
 * step past each count so the far corners are included. Each x column becomes one branch, under
 * the input's path and item index plus the column number.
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
    public class Component_RectangularGrid : GH_Component, IGH_InitCodeAware
    {
        public Component_RectangularGrid() : base("Rectangular", "RecGrid", "2D grid with rectangular cells", "Vector", "Grid") { }

        /// <summary>
        /// Called when the component is created with initialisation text typed on the canvas. The
        /// text goes to inputs 3 and 4, Extent X and Extent Y, so both counts receive the same
        /// value.
        /// </summary>
        public void SetInitCode(string code)
        {
            AssignInitCodeToInputParameter(3, code);
            AssignInitCodeToInputParameter(4, code);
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
            pManager.AddRectangleParameter("Cells", "C", "Grid cell outlines", GH_ParamAccess.item);
            pManager.AddPointParameter("Points", "P", "Points at grid corners", GH_ParamAccess.tree);
            pManager.HideParameter(1);
        }

        public override GH_Exposure Exposure
        {
            get { return GH_Exposure.primary; }
        }
        
        public override Guid ComponentGuid
        {
            get { return new Guid("{1A25AAE0-0B56-497a-85B2-CC5BF7E4B96B}"); }
        }
        
        protected override Bitmap Icon
        {
            get { return My.Resources.Resources.RectangularGrid_24x24; }
        }
        
        protected override void SolveInstance(IGH_DataAccess DA)
        {
            GH_Path _Path;
           
            int _Index;
           
            int _Ex = default(int);
            int _Ey = default(int);

            int i = default(int);
            double X0 = default(double);
            double X1 = default(double);
            int j = default(int);
            double Y0 = default(double);
            double Y1 = default(double);
            System.Collections.Generic.List<GH_Rectangle> _Rectangles = default(System.Collections.Generic.List<GH_Rectangle>);
            System.Collections.Generic.List<GH_Point> _Points = default(System.Collections.Generic.List<GH_Point>);
            Plane _Base_Plane = Plane.Unset;
            if (!(DA.GetData(0, ref _Base_Plane)))
            {
                return;
            }

            double _Base_PlaneSize_X = default(double);
            if (!(DA.GetData(1, ref _Base_PlaneSize_X)))
            {
                return;
            }

            double _Base_PlaneSize_Y = default(double);
            if (!(DA.GetData(2, ref _Base_PlaneSize_Y)))
            {
                return;
            }

            if (!(DA.GetData(3, ref _Ex)))
            {
                return;
            }

            if (!(DA.GetData(4, ref _Ey)))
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

            GH_Structure<GH_Rectangle> _Structure = new GH_Structure<GH_Rectangle>();
            GH_Structure<GH_Point> _Nodes = new GH_Structure<GH_Point>();
            _Path = new GH_Path(DA.ParameterTargetPath(0));
            _Path = _Path.AppendElement(DA.ParameterTargetIndex(0));
            _Index = -1;
            // Both loops run to _Ex and _Ey inclusive, because points need one more column and row
            // than cells. With Ex = 10 and Ey = 5, that gives 11 × 6 = 66 corner points and 10 × 5
            // = 50 rectangles.
            for (i = 0; i <= _Ex; i += 1)
            {
                _Index = checked(_Index + 1);
                // X0 and X1 are this column's left and right edges in plane coordinates; for
                // example, Sx = 1 and i = 3 give 3 to 4.
                X0 = i * _Base_PlaneSize_X;
                X1 = X0 + _Base_PlaneSize_X;


                _Rectangles = (new System.Collections.Generic.List<GH_Rectangle>());
                _Points = (new System.Collections.Generic.List<GH_Point>());
                for (j = 0; j <= _Ey; j += 1)
                {
                    Y0 = j * _Base_PlaneSize_Y;
                    Y1 = Y0 + _Base_PlaneSize_Y;
                    // The extra last column and row only add corner points, so a rectangle is made
                    // only when both indices are inside the cell counts.
                    if (i < _Ex & j < _Ey)
                    {
                        // Rectangle3d takes the intervals in the base plane's own coordinates, so
                        // each cell follows the plane's orientation.
                        _Rectangles.Add(new GH_Rectangle(new Rectangle3d(_Base_Plane, new Interval(X0, X1), new Interval(Y0, Y1))));
                    }

                    // The node is the cell's lower-left corner (X0, Y0) in plane coordinates.
                    _Points.Add(new GH_Point(_Base_Plane.PointAt(X0, Y0)));
                }

                _Nodes.AppendRange(_Points, _Path.AppendElement(_Index));
                // The final column holds only points, so the rectangle tree gets Ex branches while
                // the point tree gets Ex + 1; branch numbers still line up for the first Ex
                // columns.
                if (i < _Ex)
                {
                    _Structure.AppendRange(_Rectangles, _Path.AppendElement(_Index));
                }
            }

            DA.SetDataTree(0, _Structure);
            DA.SetDataTree(1, _Nodes);
        }
    }
}
