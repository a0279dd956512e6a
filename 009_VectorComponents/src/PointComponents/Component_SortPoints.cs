/*
 * Sorts a list of points by coordinates and reports, for each sorted position, the index the point
 * had in the input. Each point is wrapped together with its index in a PointIndexCombo, and the
 * list is sorted with that class's comparison. The original GH_Point entries are then read back in
 * sorted order.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using Rhino.Geometry;
using Grasshopper.Kernel;
using Grasshopper.Kernel.Data;
using Grasshopper.Kernel.Types;

namespace VectorComponents.PointComponents
{
    public class Component_SortPoints : GH_Component
    {
        public Component_SortPoints()
            : base("Sort Points", "Sort Pt",
                  "Sort points by Euclidean coordinates (first x, then y, then z)",
                  "Vector", "Point")
        {
            // Hidden turns off the viewport preview of this component's geometry by default.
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
                return My.Resources.Resources.SortPoints_24x24;
            }
        }

        public override Guid ComponentGuid
        {
            get { return new Guid("{4E86BA36-05E2-4cc0-A0F5-3AD57C91F04E}"); }
        }

        protected override void RegisterInputParams(GH_InputParamManager pManager)
        {
            pManager.AddPointParameter("Points", "P", "Points to sort", GH_ParamAccess.list);
        }

        protected override void RegisterOutputParams(GH_OutputParamManager pManager)
        {
            pManager.AddPointParameter("Points", "P", "Sorted points", GH_ParamAccess.list);
            pManager.AddIntegerParameter("Indices", "I", "Point index map", GH_ParamAccess.list);
        }

        protected override void SolveInstance(IGH_DataAccess DA)
        {
            //Input
            List<GH_Point> pts = new List<GH_Point>();
            if (!(DA.GetDataList(0, pts))) { return; }
            // An empty list ends the solve with no outputs.
            if (pts.Count == 0) { return; }

            //Create list
            List<PointIndexCombo> coms = new List<PointIndexCombo>(pts.Count);
            for (Int32 i = 0; i <= pts.Count - 1; i++)
            {
                // Null entries become Point3d.Unset, which makes their wrapper invalid.
                coms.Add(new PointIndexCombo(pts[i] == null ? Point3d.Unset : pts[i].Value, i));
            }
            // List.Sort is not stable, so entries that compare equal, such as several invalid
            // points, may not keep their input order.
            coms.Sort();

            //Trim
            List<GH_Point> retPts = new List<GH_Point>(pts.Count);
            List<GH_Integer> retIts = new List<GH_Integer>(pts.Count);
            for (Int32 i = 0; i <= coms.Count - 1; i++)
            {
                PointIndexCombo com = coms[i];
                // Outputs take the original entries, so nulls pass through as null. Indices[k] is
                // the input position of the k-th sorted point: for example, input
                // (2,0,0),(1,5,0),(1,0,0) gives indices 2,1,0.
                retPts.Add(pts[com.Index]);
                retIts.Add(new GH_Integer(com.Index));
            }

            //Out
            DA.SetDataList(0, retPts);
            DA.SetDataList(1, retIts);
        }

        private class PointIndexCombo : IComparable<PointIndexCombo>
        {
            public Boolean Valid;
            public Point3d Point;
            public Int32 Index;

            public PointIndexCombo(Point3d pt, Int32 index)
            {
                Point = pt;
                Index = index;
                // Validity is cached once so that CompareTo does not check the point again on
                // every comparison.
                Valid = pt.IsValid;
            }

            /// <summary>
            /// Invalid points rank below valid ones, so they come first after sorting. Two valid
            /// points are compared with Point3d.CompareTo, by X, then Y, then Z, and two invalid
            /// ones compare equal.
            /// </summary>
            public Int32 CompareTo(PointIndexCombo other)
            {
                if (Valid)
                {
                    if (other.Valid) { return Point.CompareTo(other.Point); }
                    else { return 1; }
                }
                else
                {
                    if (other.Valid) { return -1; }
                    else { return 0; }
                }
            }
        }
    }
}
