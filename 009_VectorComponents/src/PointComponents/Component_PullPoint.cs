/*
 * Pulls one point onto a list of geometry and returns either the single nearest projection or one
 * projection per input object, and saves which mode is active. A menu toggle flips ClosestOnly,
 * which switches both outputs between item and list access and updates the label under the
 * component. Read restores the mode through the same property. SolveInstance calls the static
 * ClosestPoint for each object; it dispatches on the wrapper type and returns Point3d.Unset for
 * anything it cannot handle.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

using GH_IO.Serialization;

using Rhino.Geometry;
using Grasshopper.Kernel;
using Grasshopper.Kernel.Data;
using Grasshopper.Kernel.Types;

namespace VectorComponents.PointComponents
{
    public class Component_PullPoint : GH_Component
    {
        /// <summary>
        /// Backing field for ClosestOnly; true matches the item access the outputs are registered
        /// with.
        /// </summary>
        private Boolean m_closest = true;

        public Component_PullPoint()
            : base("Pull Point", "Pull",
                  "Pull a point to a variety of geometry.",
                  "Vector", "Point")
        {
            // Sets the initial "Closest" label so it agrees with the default mode.
            UpdateMessage();
        }

        protected override void RegisterInputParams(GH_Component.GH_InputParamManager pManager)
        {
            pManager.AddPointParameter("Point", "P", "Point to search from", GH_ParamAccess.item);
            pManager.AddGeometryParameter("Geometry", "G", "Geometry that pulls", GH_ParamAccess.list);
        }

        protected override void RegisterOutputParams(GH_Component.GH_OutputParamManager pManager)
        {
            pManager.AddPointParameter("Closest Point", "P", "Point on [G] closest to [P]", GH_ParamAccess.item);
            pManager.AddNumberParameter("Distance", "D", "Distance between [P] and its projection onto [G]", GH_ParamAccess.item);
        }

        protected override void SolveInstance(IGH_DataAccess DA)
        {
            //Input
            Point3d pt = Point3d.Unset;
            List<IGH_GeometricGoo> gs = new List<IGH_GeometricGoo>();
            if (!(DA.GetData(0, ref pt))) { return; }
            if (!DA.GetDataList(1, gs)) { return; }
            if (!(pt.IsValid)) { return; }
            if (gs.Count == 0) { return; }

            // In closest mode d starts at Double.MaxValue and only a strictly smaller distance
            // replaces the current winner, so the first of several equally near objects is kept.
            if (ClosestOnly)
            {
                //Only return the closest point
                Double d = Double.MaxValue;
                Double dd;
                Point3d pr = Point3d.Unset, p;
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
                // If no object gave a valid point, d never changed, and both outputs are set to
                // null.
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
                // In all mode a null is added for each null or unsupported object, so output
                // positions line up with input positions.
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
        /// Returns the point on geo nearest to pt, or Point3d.Unset for null, invalid or
        /// unrecognised geometry; both modes of SolveInstance treat Unset as no result.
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
                // true limits the result to the segment between the line's endpoints.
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
            else if (geo is GH_Rectangle)
            {
                GH_Rectangle r = (GH_Rectangle)geo;
                // false keeps the result on the rectangle's boundary rather than inside it.
                return r.Value.ClosestPoint(pt, false);
            }
            else if (geo is GH_Curve)
            {
                GH_Curve c = (GH_Curve)geo;
                Double d;
                // Finds the curve parameter of the nearest point, then evaluates the curve at that
                // parameter.
                c.Value.ClosestPoint(pt, out d);
                return c.Value.PointAt(d);
            }
            else if (geo is GH_Box)
            {
                GH_Box b = (GH_Box)geo;
                return b.Value.ClosestPoint(pt);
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

        protected override void AppendAdditionalComponentMenuItems(ToolStripDropDown menu)
        {
            // The last argument shows a check mark while ClosestOnly is on.
            ToolStripMenuItem item = GH_Component.Menu_AppendItem(menu, "Closest Only", Menu_ClosestOnlyClicked, true, ClosestOnly);
            item.ToolTipText = "Only pull the point to the closest object";
        }
        
        private void Menu_ClosestOnlyClicked(Object sender, EventArgs e)
        {
            // The undo record is taken before the flip, so undo restores the previous mode.
            RecordUndoEvent("Closest Only");
            ClosestOnly = !ClosestOnly;
            // true recomputes straight away, since the shape of the outputs has changed.
            ExpireSolution(true);
        }

        public override GH_Exposure Exposure
        {
            get
            {
                return GH_Exposure.tertiary;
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
            get { return new Guid("{902289DA-28DC-454B-98D4-B8F8AA234516}"); }
        }

        public Boolean ClosestOnly
        {
            get { return m_closest; }
            set
            {
                m_closest = value;
                UpdateMessage();
                // Item access gives one value per solution; list access is needed because all mode
                // sets lists.
                if (m_closest)
                {
                    foreach (IGH_Param par in this.Params.Output)
                    {
                        par.Access = GH_ParamAccess.item;
                    }
                }
                else
                {
                    foreach (IGH_Param par in this.Params.Output)
                    {
                        par.Access = GH_ParamAccess.list;
                    }
                }
            }
        }

        private void UpdateMessage()
        {
            if (ClosestOnly)
            {
                Message = "Closest";
            }
            else
            {
                Message = "All";
            }
        }

        public override Boolean Write(GH_IWriter writer)
        {
            // Stored under the key "ClosestOnly", which Read uses too.
            writer.SetBoolean("ClosestOnly", ClosestOnly);
            return base.Write(writer);
        }

        public override Boolean Read(GH_IReader reader)
        {
            // closest stays true if the key cannot be read, so the component falls back to closest
            // mode.
            Boolean closest = true;
            reader.TryGetBoolean("ClosestOnly", ref closest);
            // Assigned through the property so that output access and the message follow the
            // stored mode.
            ClosestOnly = closest;
            return base.Read(reader);
        }
    }
}
