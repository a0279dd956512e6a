/*
 * Bends a single geometry item along an arc inside Grasshopper: SolveInstance reads the geometry
 * and the arc, rejects arcs that are invalid or nearly zero in radius, then runs a BendMorph over
 * a duplicate. BendMorph straightens the arc into a reference segment AB that starts where the arc
 * starts and follows its start tangent. Each point is projected onto AB and placed by how far
 * along AB it falls: before A it stays put, beyond B it moves rigidly with the arc's end, and in
 * between it is rotated and moved onto the matching spot of the arc.
 */
using System;

using Grasshopper.Kernel;
using Grasshopper.Kernel.Types;
using Rhino.Geometry;

namespace SquishyXMorphs
{
    public class Component_BendDeform : GH_Component
    {
        #region Constructor
        public Component_BendDeform()
            : base ("Bend Deform", "Bend", "Deform a shape by bending it", "Transform", "Morph")
        {
        }
        #endregion

        #region Input and output
        protected override void RegisterInputParams(GH_InputParamManager pManager)
        {
            pManager.AddGeometryParameter("Geometry", "G", "Geometry to deform", GH_ParamAccess.item);
            pManager.AddArcParameter("Bending Arc", "B", "Bending arc segment", GH_ParamAccess.item);
        }

        protected override void RegisterOutputParams(GH_OutputParamManager pManager)
        {
            pManager.AddGeometryParameter("Geometry", "G", "Deformed geometry", GH_ParamAccess.item);
        }

        protected override void SolveInstance(IGH_DataAccess DA)
        {
            IGH_GeometricGoo geometry = null;
            if (!DA.GetData(0, ref geometry))
            {
                return;
            }

            Arc bendingArc = Arc.Unset;
            if (!DA.GetData(1, ref bendingArc))
            {
                return;
            }

            // An invalid arc ends the solve without adding a runtime message, so the output stays
            // empty.
            if (!bendingArc.IsValid)
            {
                return;
            }

            // The radius is checked separately because a nearly zero radius is reported to the
            // user as an error.
            if (bendingArc.Radius < 1.0e-8)
            {
                AddRuntimeMessage(GH_RuntimeMessageLevel.Error, "Bending arc segment is too small");
                return;
            }

            geometry = geometry.DuplicateGeometry();

            BendMorph morph = new BendMorph(bendingArc);
            // QuickPreview off asks for a full morph instead of a quick approximation, and
            // PreserveStructure off lets the morph change the geometry's structure to follow the
            // bend.
            morph.PreserveStructure = false;
            morph.QuickPreview = false;
            geometry = geometry.Morph(morph);

            DA.SetData(0, geometry);
        }
        #endregion

        public override GH_Exposure Exposure
        {
            get { return GH_Exposure.secondary; }
        }

        /// <summary>
        /// Provides an Icon for every component that will be visible in the User Interface.
        /// Icons need to be 24x24 pixels.
        /// </summary>
        protected override System.Drawing.Bitmap Icon
        {
            get
            {
                return XformComponents.Properties.Resources.BendMorph_24x24;
            }
        }

        /// <summary>
        /// Each component must have a unique Guid to identify it. 
        /// It is vital this Guid doesn't change otherwise old ghx files 
        /// that use the old ID will partially fail during loading.
        /// </summary>
        public override Guid ComponentGuid
        {
            // This Guid must never change, because saved definitions find the component by it.
            get { return new Guid("{539F5564-4FC0-4FC1-A7D3-B802FA2EF072}"); }
        }

        public class BendMorph : SpaceMorph
        {
            readonly Vector3d T0;
            readonly Vector3d T1;
            readonly double length;

            readonly Point3d A;
            readonly Point3d B;
            readonly Point3d C;

            readonly Point3d K;
            readonly Point3d L;
            readonly Point3d M;

            readonly Arc arc;
            readonly Line AK;
            readonly Line AB;
            readonly Line BL;
            readonly Line CM;
            readonly Transform transform;

            /// <summary>
            /// All frame data is derived once from the arc here, so MorphPoint only projects and
            /// transforms each point.
            /// </summary>
            public BendMorph(Arc bendingArc)
            {
                this.arc = bendingArc;
                this.T0 = this.arc.TangentAt(this.arc.StartAngle);
                this.T1 = this.arc.TangentAt(this.arc.EndAngle);
                this.length = this.arc.Length;

                this.A = this.arc.StartPoint;
                // B lies the arc's length along the start tangent, so with a unit tangent AB has
                // the arc's length and each fraction of AB maps to the same fraction of the arc.
                this.B = this.A + this.T0 * this.length;
                this.C = this.arc.EndPoint;

                this.K = this.A - this.T0;
                this.L = this.B + this.T0;
                this.M = this.C + this.T1;

                this.AK = new Line(this.A, this.K);
                this.AB = new Line(this.A, this.B);
                this.BL = new Line(this.B, this.L);
                this.CM = new Line(this.C, this.M);

                // phi is the turn from start tangent to end tangent measured in the arc plane; for
                // a quarter arc it is π/2.
                double phi = Vector3d.VectorAngle(this.T0, this.T1, this.arc.Plane);
                Transform r = Transform.Rotation(phi, this.arc.Plane.ZAxis, this.B);
                Transform t = Transform.Translation(this.C - this.B);
                // In the product the rotation about B acts first and the translation second, so B
                // lands on C and the tail past B stays aligned with the end tangent.
                this.transform = t * r;
            }

            #region Methods and properties
            public override Point3d MorphPoint(Point3d point)
            {
                // t is the projection parameter on AB, where 0 is A and 1 is B; values outside
                // that range give the three cases below.
                double t = this.AB.ClosestParameter(point);
                if (t <= 0.0)
                {
                    return point;
                }

                // Points past B all get the same rigid transform, which matches BendTransform(1)
                // and keeps the bend continuous at the arc's end.
                if (t >= 1.0)
                {
                    point.Transform(this.transform);
                    return point;
                }

                point.Transform(this.BendTransform(t));
                return point;
            }

            /// <summary>
            /// p is the point on AB at fraction t, and q is the arc point at the same fraction of
            /// its angle domain. The result rotates about p by the angle between AB's direction and
            /// the arc tangent at q, then moves p onto q. Example: on a quarter arc, t = 0.5
            /// rotates by π/4 and carries the midpoint of AB to the arc's midpoint.
            /// </summary>
            Transform BendTransform(double t)
            {
                Point3d p = this.AB.PointAt(t);
                Point3d q = this.arc.PointAt(this.arc.AngleDomain.ParameterAt(t));

                Vector3d t0 = this.B - this.A;
                Vector3d t1 = this.arc.TangentAt(this.arc.AngleDomain.ParameterAt(t));

                double phi = Vector3d.VectorAngle(t0, t1, this.arc.Plane);
                Transform r = Transform.Rotation(phi, this.arc.Plane.ZAxis, p);
                Transform x = Transform.Translation(q - p);
                // The rotation is applied before the translation, so it pivots about p while p is
                // still on AB.
                return x * r;
            }
            #endregion
        }
    }
}
