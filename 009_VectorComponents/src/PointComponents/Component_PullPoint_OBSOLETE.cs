/*
 * An older form of the pull-point component, in which the closest-only choice comes from a boolean
 * input rather than a saved menu setting. SolveInstance reads the point, the flag and the geometry
 * list. It then either keeps the single nearest projection or emits one projection per object,
 * using its own static ClosestPoint that dispatches on the geometry wrapper type.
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
    public class Component_PullPoint_OBSOLETE : GH_Component
    {
        public Component_PullPoint_OBSOLETE()
            : base("Pull Point", "Pull",
                  "Pull a point to a variety of geometry.",
                  "Vector", "Point")
        {
            
        }

        protected override void RegisterInputParams(GH_Component.GH_InputParamManager pManager)
        {
            pManager.AddPointParameter("Point", "P", "Point to search from", GH_ParamAccess.item);
            pManager.AddGeometryParameter("Geometry", "G", "Geometry that pulls", GH_ParamAccess.list);
            // The flag defaults to true, so an unconnected input gives closest-only results.
            pManager.AddBooleanParameter("Closest", "C", "Only return the closest pull", GH_ParamAccess.item, true);
        }

        protected override void RegisterOutputParams(GH_Component.GH_OutputParamManager pManager)
        {
            pManager.AddPointParameter("Closest Point", "P", "Point on [G] closest to [P]", GH_ParamAccess.item);
            pManager.AddNumberParameter("Distance", "D", "Distance between [P] and its projection onto [G]", GH_ParamAccess.item);
        }

        protected override void SolveInstance(IGH_DataAccess DA)
        {
            //Input
            Boolean cl = false;
            Point3d pt = Point3d.Unset;
            List<IGH_GeometricGoo> gs = new List<IGH_GeometricGoo>();
            if (!(DA.GetData(0, ref pt))) { return; }
            // The flag at index 2 is read before the geometry list at index 1; any failed read
            // ends the solve with no outputs.
            if (!(DA.GetData(2, ref cl))) { return; }
            if (!DA.GetDataList(1, gs)) { return; }
            if (!(pt.IsValid)) { return; }
            if (gs.Count == 0) { return; }

            if (cl)
            {
                //Only return the closest point
                Double d = Double.MaxValue;
                Double dd;
                Point3d pr = Point3d.Unset, p;
                // d stays at Double.MaxValue until a valid projection is found; ties keep the
                // first object because the test is strictly less than.
                foreach (IGH_GeometricGoo g in gs)
                {
                    p = ClosestPoint(pt, g);
                    if (!(p.IsValid)) { continue; }
                    dd = pt.DistanceTo(p);
                    if (dd < d)
                    {
                        d = dd;
                        pr = p;
                    }
                }
                // Both outputs are set to null when nothing in the list produced a valid point.
                if (d == Double.MaxValue)
                {
                    DA.SetData(0, null);
                    DA.SetData(1, null);
                }
                else
                {
                    DA.SetData(0, pr);
                    DA.SetData(1, d);
                }
            }
            else
            {
                //Check all geometry
                List<GH_Point> prs = new List<GH_Point>();
                // A null goes into both lists for each null or unsupported object, so results stay
                // index-aligned with the geometry input.
                List<GH_Number> ds = new List<GH_Number>();
                foreach (IGH_GeometricGoo g in gs)
                {
                    if (g == null) { prs.Add(null); ds.Add(null); continue; }
                    Point3d p = ClosestPoint(pt, g);
                    if (!(p.IsValid)) { prs.Add(null); ds.Add(null); continue; }
                    Double d = pt.DistanceTo(p);
                    prs.Add(new GH_Point(p));
                    ds.Add(new GH_Number(d));
                }
                
                DA.SetDataList(0, prs);
                DA.SetDataList(1, ds);
            }
        }

        /// <summary>
        /// Returns the nearest point on geo to pt, or Point3d.Unset when geo is null, invalid or of
        /// a type not listed. It handles the same types as Component_PullPoint.ClosestPoint except
        /// rectangles and boxes.
        /// </summary>
        public static Point3d ClosestPoint(Point3d pt, IGH_GeometricGoo geo)
        {
            if (geo == null) { return Point3d.Unset; }
            if (!(geo.IsValid)) { return Point3d.Unset; }
            if (geo is GH_Point)
            {
                GH_Point p = (GH_Point)geo;
                // A point's only candidate is itself, whatever pt is.
                return p.Value;
            }
            else if (geo is GH_Plane)
            {
                GH_Plane p = (GH_Plane)geo;
                // Projects onto the infinite plane, not onto a bounded patch.
                return p.Value.ClosestPoint(pt);
            }
            else if (geo is GH_Line)
            {
                GH_Line l = (GH_Line)geo;
                // true restricts the result to the finite segment between the endpoints.
                return l.Value.ClosestPoint(pt, true);
            }
            else if (geo is GH_Arc)
            {
                GH_Arc a = (GH_Arc)geo;
                return a.Value.ClosestPoint(pt);
            }
            else if (geo is GH_Circle)
            {
                GH_Circle c = (GH_Circle)geo;
                return c.Value.ClosestPoint(pt);
            }
            else if (geo is GH_Curve)
            {
                GH_Curve c = (GH_Curve)geo;
                Double d;
                // The parameter of the nearest point is found first and then evaluated to a
                // location.
                c.Value.ClosestPoint(pt, out d);
                return c.Value.PointAt(d);
            }
            else if (geo is GH_Surface)
            {
                GH_Surface s = (GH_Surface)geo;
                return s.Value.ClosestPoint(pt);
            }
            else if (geo is GH_Brep)
            {
                GH_Brep b = (GH_Brep)geo;
                return b.Value.ClosestPoint(pt);
            }
            else if (geo is GH_Mesh)
            {
                GH_Mesh m = (GH_Mesh)geo;
                return m.Value.ClosestPoint(pt);
            }
            else { return Point3d.Unset; }
        }

        public override GH_Exposure Exposure
        {
            get
            {
                // Hidden keeps the component off the toolbar while definitions that reference its
                // Guid can still load it.
                return GH_Exposure.hidden;
            }
        }

        protected override System.Drawing.Bitmap Icon
        {
            get
            {
                return My.Resources.Resources.GenericClosestPoint_24x24;
            }
        }

        public override Guid ComponentGuid
        {
            // This Guid differs from the one in Component_PullPoint, so the two are separate
            // component types even though they share a name and nickname.
            get { return new Guid("{CF3A0865-4882-46bd-91A1-D512ACF95BE4}"); }
        }
    }
}
