/*
 * Previews vectors as arrows, each with its own colour and line width. SolveInstance packs every
 * accepted point, vector, colour and width into a DisplayVector. It collects them and their
 * bounding box over the iterations of one solution, rebuilding both on iteration 0.
 * DrawViewportWires then draws each one as a line with an arrow head one fifth of its length.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using Grasshopper.Kernel;
using Rhino;
using Rhino.Geometry;
using System.Windows.Forms;

namespace VectorComponents.VectorComponents
{
    public class Component_VectorDisplay2 : GH_Component
    {
        /// <summary>
        /// Holds one arrow's data; it is stored in the list by value.
        /// </summary>
        private struct DisplayVector
        {
            public Point3d Point;
            public Vector3d Vector;
            public Color Colour;
            public int Width;
        }

        private List<DisplayVector> m_vectors;  //to hold vectors
        private BoundingBox m_bounds;           //to hold clipping box

        public Component_VectorDisplay2()
            : base("Vector Display Ex", "VDisEx", "Preview vectors in the viewport", "Display", "Vector")
        {
        }

        protected override System.Drawing.Bitmap Icon
        {
            get
            {
                return global::VectorComponents.My.Resources.Resources.VectorDisplay2_24x24;
            }
        }

        public override GH_Exposure Exposure
        {
            get
            {
                return GH_Exposure.tertiary;
            }
        }

        public override Guid ComponentGuid
        {
            get
            {
                Guid @out = new Guid("{11E95A7B-1E2C-4b66-BD95-FCAD51F8662A}");
                return @out;
            }
        }


        protected override void RegisterInputParams(GH_Component.GH_InputParamManager pManager)
        {
            pManager.AddPointParameter("Point", "P", "Start point of vector", GH_ParamAccess.item);
            pManager.AddVectorParameter("Vector", "V", "Vector to display", GH_ParamAccess.item);
            // Colour and width fall back to these defaults (black, 2), so point and vector are the
            // only inputs needed for drawing.
            pManager.AddColourParameter("Colour", "C", "Colour of vector", GH_ParamAccess.item, Color.Black);
            pManager.AddIntegerParameter("Width", "W", "Width of vector lines", GH_ParamAccess.item, 2);
            pManager[0].Optional = true;
            pManager[1].Optional = true;
            pManager[2].Optional = true;
            pManager[3].Optional = true;
        }

        protected override void RegisterOutputParams(GH_Component.GH_OutputParamManager pManager)
        {
        }


        protected override void SolveInstance(IGH_DataAccess DA)
        {
            if (DA.Iteration == 0)
            {
                m_vectors = new List<DisplayVector>();
                m_bounds = BoundingBox.Empty;
            }
            Point3d _point = Point3d.Unset;
            Vector3d _vector = Vector3d.Unset;
            Color _colour = Color.Black;
            // These initial values are always overwritten by GetData, or the iteration returns
            // early.
            int _width = 1;

            if (!DA.GetData(0, ref _point)) return;
            if (!DA.GetData(1, ref _vector)) return;
            if (!DA.GetData(2, ref _colour)) return;
            if (!DA.GetData(3, ref _width)) return;

            if (!_point.IsValid) return;
            if (!_vector.IsValid) return;
            // Zero vectors, fully transparent colours and non-positive widths are skipped; they
            // are neither drawn nor added to the bounds.
            if (_vector.IsZero) return;

            if (_colour.A == 0) return;
            if (_width <= 0) return;

            DisplayVector _disp = new DisplayVector();
            _disp.Point = _point;
            _disp.Vector = _vector;
            _disp.Colour = _colour;
            _disp.Width = _width;

            m_vectors.Add(_disp);
            // Both endpoints are added so the box covers the whole arrow.
            m_bounds.Union(_point);
            m_bounds.Union(_point + _vector);
        }


        /// <summary>
        /// Reports only the arrows' box, without combining it with the base box.
        /// </summary>
        public override BoundingBox ClippingBox
        {
            get
            {
                return m_bounds;
            }
        }

        /// <summary>
        /// This override is empty, so nothing is drawn in the mesh pass.
        /// </summary>
        public override void DrawViewportMeshes(IGH_PreviewArgs args)
        {
        }

        public override void DrawViewportWires(IGH_PreviewArgs args)
        {
            if (this.Locked) return; //Not sure this would execute if the component was locked, but no harm checking

            if (m_vectors == null) return;


            foreach (DisplayVector _disp in m_vectors)
            {
                Color col = _disp.Colour;
                // Selection replaces each vector's own colour with the selected wire colour; the
                // width is kept.
                if (this.Attributes.Selected) col = args.WireColour_Selected;
                Line vec = new Line(_disp.Point, _disp.Point + _disp.Vector);
                // Head size is 20% of the line length, e.g. a vector of length 10 gets a head 2
                // units long.
                args.Display.DrawLineArrow(vec, col, _disp.Width, (vec.Length * 0.2));
            }
        }
    }
}
