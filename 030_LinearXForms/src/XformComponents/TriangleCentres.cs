/*
 * Builds triangle-centre components on a shared base that reads three corner points, rejects
 * degenerate input and hands the edges and the triangle's plane to a subclass. AbstractTriangle
 * also offers geometry helpers. Two Extend overloads stretch a segment along its infinite line to
 * a boundary, and TripleMeet averages the pairwise closest points of three lines.
 * TriangleCircumcentre uses these to build the three perpendicular bisectors and place the
 * circumcentre where they meet.
 */
using Grasshopper.Kernel;
using Grasshopper.Kernel.Geometry;
using Rhino;
using Rhino.Geometry;
using Rhino.Geometry.Intersect;
using System;
using System.Drawing;

namespace XformComponents
{
    public abstract class AbstractTriangle : GH_Component
    {
        /// <summary>
        /// Weight used to average the six points in TripleMeet.
        /// </summary>
        private const double Sixth = 1.0 / 6.0;

        /// <summary>
        /// Called only after the corners are read and checked. ab, bc and ca run A to B, B to C and
        /// C to A, and plane passes through all three corners.
        /// </summary>
        protected abstract void SolveTriangle(IGH_DataAccess DA, Point3d a, Point3d b, Point3d c, Line ab, Line bc, Line ca, Plane plane);

        protected AbstractTriangle(string name, string nickname, string description)
            : base(name, nickname, description, "Math", "Trig") { }

        public override GH_Exposure Exposure
        {
            get { return GH_Exposure.quinary | GH_Exposure.obscure; }
        }

        protected override void RegisterInputParams(GH_Component.GH_InputParamManager pManager)
        {
            pManager.AddPointParameter("Point A", "A", "First triangle corner", GH_ParamAccess.item);
            pManager.AddPointParameter("Point B", "B", "Second triangle corner", GH_ParamAccess.item);
            pManager.AddPointParameter("Point C", "C", "Third triangle corner", GH_ParamAccess.item);
        }

        protected override void SolveInstance(IGH_DataAccess DA)
        {
            Point3d pa = Point3d.Unset;
            Point3d pb = Point3d.Unset;
            Point3d pc = Point3d.Unset;

            // A missing corner ends the solve silently, with no message.
            if (!DA.GetData(0, ref pa)) return;
            if (!DA.GetData(1, ref pb)) return;
            if (!DA.GetData(2, ref pc)) return;

            var ab = new Line(pa, pb);
            var bc = new Line(pb, pc);
            var ca = new Line(pc, pa);

            // Rhino treats a line as invalid when its ends are equal, so two coincident corners
            // stop here silently.
            if (!ab.IsValid) return;
            if (!bc.IsValid) return;
            if (!ca.IsValid) return;

            var plane = new Plane(pa, pb, pc);

            if (!plane.IsValid) return;

            // IsParallelTo returns nonzero for both parallel and antiparallel directions within
            // 0.01 degrees, so corners on one line are reported as an error.
            if (ab.Direction.IsParallelTo(bc.Direction, RhinoMath.ToRadians(0.01)) != 0)
            {
                AddRuntimeMessage(GH_RuntimeMessageLevel.Error, "Triangle corners cannot be colinear.");
                return;
            }

            SolveTriangle(DA, pa, pb, pc, ab, bc, ca, plane);
        }

        protected Line Extend(Line ray, Line boundary0, Line boundary1)
        {
            double t0, t1, bp;

            // A boundary parallel to the ray gives no meeting point, so only the other one counts.
            bool hit0 = Intersection.LineLine(ray, boundary0, out t0, out bp);
            bool hit1 = Intersection.LineLine(ray, boundary1, out t1, out bp);

            // LineLine works on the infinite lines, so t can fall outside 0 to 1, and the hit may
            // lie beyond either end of the ray segment.
            var r0 = ray.PointAt(t0);
            var r1 = ray.PointAt(t1);

            var d0 = ray.From.DistanceTo(r0);
            var d1 = ray.From.DistanceTo(r1);

            // Keeps the hit nearer to the ray's start. With both hits and d0 = 3, d1 = 5, the
            // result ends at r0; if only boundary1 is hit, it ends at r1.
            if (hit0 && (!hit1 || d0 < d1))
                return new Line(ray.From, r0);

            return new Line(ray.From, r1);
        }

        /// <summary>
        /// Single-boundary form: ends the segment at the meeting point on the infinite lines,
        /// ignoring LineLine's success flag.
        /// </summary>
        protected Line Extend(Line ray, Line boundary)
        {
            double t, bp;
            Intersection.LineLine(ray, boundary, out t, out bp);
            var r0 = ray.PointAt(t);
            return new Line(ray.From, r0);
        }

        /// <summary>
        /// For each pair of lines, takes the closest point on both, giving six points, and returns
        /// their average. When all three lines pass through one point, the six coincide and that
        /// point comes back.
        /// </summary>
        protected Point3d TripleMeet(Line l0, Line l1, Line l2)
        {
            double t, bp;

            Intersection.LineLine(l0, l1, out t, out bp);

            var r0 = l0.PointAt(t);
            var r1 = l1.PointAt(bp);

            Intersection.LineLine(l1, l2, out t, out bp);

            var r2 = l1.PointAt(t);
            var r3 = l2.PointAt(bp);

            Intersection.LineLine(l2, l0, out t, out bp);

            var r4 = l2.PointAt(t);
            var r5 = l0.PointAt(bp);

            return Sixth * r0 + Sixth * r1 + Sixth * r2 + Sixth * r3 + Sixth * r4 + Sixth * r5;
        }
    }

    public class TriangleCircumcentre : AbstractTriangle
    {
        public TriangleCircumcentre()
          : base("Circumcentre", "CCentre", "Generate the triangle circumcentre from perpendicular bisectors.")
        {
        }
        
        public override Guid ComponentGuid
        {
            get { return new Guid("{21D0767C-5340-4087-AA09-398D0E706908}"); }
        }

        protected override Bitmap Icon
        {
            get
            {
                return Properties.Resources.CircumCentre_24x24;
            }
        }

        protected override void RegisterOutputParams(GH_Component.GH_OutputParamManager pManager)
        {
            pManager.AddPointParameter("Circumcentre", "C", "Circumcentre point for triangle", GH_ParamAccess.item);
            pManager.AddLineParameter("Bisector AB", "AB", "Perpendicular bisector line emanating from edge AB", GH_ParamAccess.item);
            pManager.AddLineParameter("Bisector BC", "BC", "Perpendicular bisector line emanating from edge AB", GH_ParamAccess.item);
            pManager.AddLineParameter("Bisector CA", "CA", "Perpendicular bisector line emanating from edge AB", GH_ParamAccess.item);
        }

        protected override void SolveTriangle(IGH_DataAccess DA, Point3d a, Point3d b, Point3d c, Line ab, Line bc, Line ca, Plane plane)
        {
            // Each half-edge, from an edge midpoint to its end point, is turned a quarter turn
            // about the plane normal at the midpoint. This gives a segment along that edge's
            // perpendicular bisector, half the edge long.
            var ma = new Line(ab.PointAt(0.5), ab.To);
            var mb = new Line(bc.PointAt(0.5), bc.To);
            var mc = new Line(ca.PointAt(0.5), ca.To);
            
            ma.Transform(Transform.Rotation(Math.PI / 2, plane.ZAxis, ma.From));
            mb.Transform(Transform.Rotation(Math.PI / 2, plane.ZAxis, mb.From));
            mc.Transform(Transform.Rotation(Math.PI / 2, plane.ZAxis, mc.From));

            // Each bisector is stretched from its midpoint to the nearer of the lines through the
            // two edges it does not start on.
            ma = Extend(ma, bc, ca);
            mb = Extend(mb, ab, ca);
            mc = Extend(mc, ab, bc);

            // The three perpendicular bisectors of a triangle meet in one point, so TripleMeet's
            // averaging only absorbs rounding here.
            DA.SetData(0, TripleMeet(ma, mb, mc));
            DA.SetData(1, ma);
            DA.SetData(2, mb);
            DA.SetData(3, mc);
        }
    }
}
