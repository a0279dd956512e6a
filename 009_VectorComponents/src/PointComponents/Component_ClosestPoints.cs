/*
 * Returns up to N points from a cloud that lie nearest to a search point, with their input indices
 * and distances, nearest first. SolveInstance checks the inputs and then keeps two parallel
 * fixed-size arrays sorted by distance. Each cloud point is inserted by binary search, and
 * whatever is pushed off the end is dropped. At the end the filled slots are copied to the three
 * outputs.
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
    public class Component_ClosestPoints : GH_Component
    {
        public Component_ClosestPoints()
            : base("Closest Points", "CPs",
                  "Find closest points in a point collection.",
                  "Vector", "Point")
        {
        }

        protected override void RegisterInputParams(GH_Component.GH_InputParamManager pManager)
        {
            pManager.AddPointParameter("Point", "P", "Point to search from", GH_ParamAccess.item);
            pManager.AddPointParameter("Cloud", "C", "Cloud of points to search", GH_ParamAccess.list);
            // Count defaults to 3 when nothing is connected.
            pManager.AddIntegerParameter("Count", "N", "Number of closest points to find", GH_ParamAccess.item, 3);
        }

        protected override void RegisterOutputParams(GH_Component.GH_OutputParamManager pManager)
        {
            pManager.AddPointParameter("Closest Point", "P", "Point in [C] closest to [P]", GH_ParamAccess.list);
            pManager.AddIntegerParameter("CP Index", "i", "Index of closest point", GH_ParamAccess.list);
            pManager.AddNumberParameter("Distance", "D", "Distance between [P] and [C](i)", GH_ParamAccess.list);
        }

        protected override void SolveInstance(IGH_DataAccess DA)
        {
            //Input
            Point3d pt = Point3d.Unset;
            List<GH_Point> pc = new List<GH_Point>();
            Int32 ct = 0;
            if (!DA.GetData(0, ref pt)) { return; }
            if (!DA.GetDataList(1, pc)) { return; }
            if (!DA.GetData(2, ref ct)) { return; }
            if (!pt.IsValid) { return; }
            if (pc.Count == 0) { return; }
            // A zero or negative count is reported as an error instead of producing empty outputs.
            if (ct < 1) { AddRuntimeMessage(GH_RuntimeMessageLevel.Error, "Count must be a positive integer"); return; }

            //Sort through it
            Int32[] ii = new Int32[ct - 1 + 1];
            // ii holds cloud indices and dd their distances, both of length ct; slot k holds the
            // k-th nearest point found so far.
            Double[] dd = new Double[ct - 1 + 1];

            // Unused slots are marked with index -1 and distance Double.MaxValue, so dd starts
            // sorted ascending and any real distance sorts ahead of the padding.
            for (Int32 i = 0; i <= ii.Length - 1; i++)
            {
                ii[i] = -1;
                dd[i] = Double.MaxValue;
            }
            for (Int32 i = 0; i <= pc.Count - 1; i++)
            {
                // Null and invalid cloud points are skipped but still use up their index, so
                // output indices refer to positions in the original list.
                if (pc[i] == null) { continue; }
                if (!(pc[i].IsValid)) { continue; }
                Double dist = pt.DistanceTo(pc[i].Value);

                //Binary search
                Int32 bi = Array.BinarySearch(dd, dist);
                // A negative result is the bitwise complement of the insertion point. Example with
                // ct = 3 and distances 5, 2, 7, 1: dd becomes [5,Max,Max], then [2,5,Max], then
                // [2,5,7], and finally 1 lands at slot 0, giving [1,2,5] with ii = [3,1,0], so 7
                // is dropped. On an exact tie the new point may land before or after the equal
                // entry.
                if (bi < 0) { bi = ~bi; }
                // An insertion point equal to ct means the point is farther than every kept one,
                // so it is discarded.
                if (bi < ii.Length)
                {
                    // Shifting from the end downward moves each entry one slot back before its old
                    // slot is overwritten; the last entry falls off.
                    for (Int32 j = ii.Length - 1; j >= bi + 1; j+=-1)
                    {
                        ii[j] = ii[j-1];
                        dd[j] = dd[j-1];
                    }
                    ii[bi] = i;
                    dd[bi] = dist;
                }
            }

            //Result
            List<GH_Point> pr = new List<GH_Point>(ct);
            List<Int32> cr = new List<Int32>(ct);
            List<Double> dr = new List<Double>(ct);
            for (Int32 i = 0; i <= ii.Length - 1; i++)
            {
                // Filled slots are always contiguous from the start, so the first -1 marks the
                // end; with fewer valid points than Count the outputs are shorter than Count.
                if (ii[i] < 0) { break; }
                pr.Add(pc[ii[i]]);
                cr.Add(ii[i]);
                dr.Add(dd[i]);
            }

            DA.SetDataList(0, pr);
            DA.SetDataList(1, cr);
            DA.SetDataList(2, dr);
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
                return My.Resources.Resources.PointSetCPMultiple_24x24;
            }
        }

        public override Guid ComponentGuid
        {
            // Identifies this component type in saved definitions, so it must not change.
            get { return new Guid("{446014C4-C11C-45a7-8839-C45DC60950D6}"); }
        }
    }
}
