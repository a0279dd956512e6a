/*
 * Sorts points by where their closest point lies along a curve. SolveInstance pairs each usable
 * point with its input index and the curve parameter of its closest point. It sorts the pairs by
 * that parameter, then outputs the original point objects in that order along with their input
 * indices. The nested PointIndexCombo class carries each pair and supplies the parameter
 * comparison that the sort uses.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

using Grasshopper.Kernel;
using Grasshopper.Kernel.Types;
using Grasshopper.GUI.Canvas;
using Grasshopper.GUI;
using GH_IO.Serialization;
using Grasshopper.GUI.Gradient;
using Grasshopper;
using Rhino.Geometry;

namespace VectorComponents.PointComponents
{
    public class Component_SortPointsAlongCurve : GH_Component
    {
        public Component_SortPointsAlongCurve()
          : base("Sort Along Curve", "AlongCrv", "Sort points along a curve", "Vector", "Point")
        {
            // Hidden turns off the viewport preview of this component's output points by default.
            Hidden = true;
        }

        public override GH_Exposure Exposure
        {
            get
            {
                return GH_Exposure.tertiary | GH_Exposure.obscure;
            }
        }

        protected override System.Drawing.Bitmap Icon
        {
            get
            {
                return My.Resources.Resources.SortAlongCurve_24x24;
            }
        }

        public override Guid ComponentGuid
        {
            get
            {
                return new Guid("{59AAEBF8-6654-46b7-8386-89223C773978}");
            }
        }

        protected override void RegisterInputParams(GH_Component.GH_InputParamManager pManager)
        {
            pManager.AddPointParameter("Points", "P", "Points to sort", GH_ParamAccess.list);
            pManager.AddCurveParameter("Curve", "C", "Curve to sort along", GH_ParamAccess.item);
        }

        protected override void RegisterOutputParams(GH_Component.GH_OutputParamManager pManager)
        {
            pManager.AddPointParameter("Points", "P", "Sorted points", GH_ParamAccess.list);
            pManager.AddIntegerParameter("Indices", "I", "Point index map", GH_ParamAccess.list);
        }

        protected override void SolveInstance(IGH_DataAccess DA)
        {
            List<GH_Point> pts = new List<GH_Point>();
            if (!DA.GetDataList(0, pts))
            {
                return;
            }

            // An empty point list ends the solve before the curve is even read.
            if (pts.Count == 0)
            {
                return;
            }

            Curve crv = null;
            if (!DA.GetData(1, ref crv))
            {
                return;
            }

            List<PointIndexCombo> combo = new List<PointIndexCombo>(pts.Count);
            for (int i = 0, loopTo = pts.Count - 1; i <= loopTo; i++)
            {
                // Null entries and invalid points are skipped, so both outputs can be shorter than
                // the input; the indices still refer to positions in the original list.
                if (pts[i] == null)
                {
                    continue;
                }
                Point3d pt = pts[i].Value;
                if (!pt.IsValid)
                {
                    continue;
                }
                double param;
                // param receives the curve parameter of the closest point, which is the sort key.
                // Example: if input points 0, 1 and 2 are nearest parameters 7, 2 and 5, they come
                // out in index order 1, 2, 0.
                crv.ClosestPoint(pt, out param);
                combo.Add(new PointIndexCombo(pt, i, param));
            }
            // List.Sort is not stable, so points with equal parameters may come out in any
            // relative order.
            combo.Sort();

            List<GH_Point> out_pts = new List<GH_Point>(combo.Count);
            List<GH_Integer> out_ints = new List<GH_Integer>(combo.Count);
            for (int i = 0, loopTo = combo.Count - 1; i <= loopTo; i++)
            {
                // Outputs the original GH_Point from the input list by index, rather than the
                // Point3d stored in the combo.
                out_pts.Add(pts[combo[i].Index]);
                out_ints.Add(new GH_Integer(combo[i].Index));
            }
            DA.SetDataList(0, out_pts);
            DA.SetDataList(1, out_ints);
        }

        private class PointIndexCombo : IComparable<PointIndexCombo>
        {

            public Point3d Point;
            public int Index;
            public double Param;

            public PointIndexCombo(Point3d pt, int index, double param)
            {
                Point = pt;
                Index = index;
                Param = param;
            }

            /// <summary>
            /// Orders by Param alone; Point is carried along but never compared.
            /// </summary>
            public int CompareTo(PointIndexCombo other)
            {
                return Param.CompareTo(other.Param);
            }
        }
    }

}
