/*
 * Builds a Grasshopper component that shears geometry in a base plane so that the direction from
 * the plane origin to a grip point swings toward the direction to a target point. SolveInstance
 * turns both points into vectors from the origin. It rotates the plane's Z axis by the rotation
 * carrying the first vector onto the second, sets its length to their length ratio, and passes it
 * as the Z image to Transform.Shear. The matrix goes to the transform output and is applied to a
 * copy of the optional geometry.
 */
using System;

using Grasshopper.Kernel;
using Rhino.Geometry;

using GH_IO.Serialization;

namespace LinearXForms
{
    public class Component_ShearVector : GH_Component
    {
        public Component_ShearVector() : base("Shear", "Shear", "Shear an object based on a shearing vector.", "Transform", "Affine") { }

        protected override void RegisterInputParams(GH_Component.GH_InputParamManager pManager)
        {
            pManager.AddGeometryParameter("Geometry", "G", "Base geometry", GH_ParamAccess.item);
            pManager.AddPlaneParameter("Base", "P", "Base plane", GH_ParamAccess.item, Plane.WorldXY);
            // Grip and Target share the same default, so with neither connected the two are equal
            // and the solve takes the identity branch below.
            pManager.AddPointParameter("Grip", "G", "Reference point", GH_ParamAccess.item, new Point3d(0, 0, 1));
            pManager.AddPointParameter("Target", "T", "Target point", GH_ParamAccess.item, new Point3d(0, 0, 1));

            pManager[0].Optional = true;
        }

        protected override void RegisterOutputParams(GH_Component.GH_OutputParamManager pManager)
        {
            pManager.AddGeometryParameter("Geometry", "G", "Sheared geometry", GH_ParamAccess.item);
            pManager.AddTransformParameter("Transform", "X", "Transformatio data", GH_ParamAccess.item);
        }

        protected override void SolveInstance(IGH_DataAccess DA)
        {
            Grasshopper.Kernel.Types.IGH_GeometricGoo geom = null;
            DA.GetData(0, ref geom);

            Plane basePlane = Plane.Unset;
            Point3d p0 = Point3d.Unset;
            Point3d p1 = Point3d.Unset;
            if (!DA.GetData(1, ref basePlane)) return;
            if (!DA.GetData(2, ref p0)) return;
            if (!DA.GetData(3, ref p1)) return;


            // total validation...
            if (!basePlane.IsValid) return;
            if (!p0.IsValid) return;
            if (!p1.IsValid) return;


            // nothing to do here
            if (p0 == p1)
            {
                // Equal points give no shear, so the geometry is passed on as received and the
                // identity matrix is output.
                DA.SetData(0, geom);
                DA.SetData(1, Transform.Identity);
                return;
            }

            Vector3d d0 = p0 - basePlane.Origin;
            Vector3d d1 = p1 - basePlane.Origin;
            // A grip on the base origin gives no direction to rotate from and a zero divisor for
            // effect. Equal points have already returned, so this error fires only when the target
            // differs.
            if (d0.IsZero)
            {
                AddRuntimeMessage(GH_RuntimeMessageLevel.Error, "Shear vector is zero-length. Transform is infinite.");
                return;
            }

            double amount = d0.Length;
            double delta = d1.Length;
            // On WorldXY, a grip at (0,0,1) and a target at (1,0,1) give amount 1, delta √2 and
            // effect ≈ 1.414.
            double effect = delta / amount;

            // This rotation about the base origin turns d0's direction into d1's, which in the
            // example is a 45° tilt toward X.
            Transform goToGlobal = Transform.Rotation(d0, d1, basePlane.Origin);

            Vector3d shearVector = basePlane.ZAxis;
            // Vector transforms ignore translation, so only the rotation acts. Unitizing and then
            // scaling gives a vector of length effect, which turns the example's Z axis into
            // (1,0,1).
            shearVector.Transform(goToGlobal);
            shearVector.Unitize();
            shearVector *= effect;

            // The X and Y axes are kept and the computed vector takes the Z axis's place.
            var shear = Transform.Shear(basePlane, basePlane.XAxis, basePlane.YAxis, shearVector);
            Grasshopper.Kernel.Types.Transforms.ITransform sTform = new Grasshopper.Kernel.Types.Transforms.Generic(shear);
            // The transform is output before the geometry check so it exists even when no geometry
            // is connected.
            DA.SetData(1, sTform);

            if (geom == null) return;

            var g = geom.DuplicateGeometry();
            g = g.Transform(shear);

            DA.SetData(0, g);
        }

        public override GH_Exposure Exposure
        {
            get { return GH_Exposure.primary; }
        }
        public override Guid ComponentGuid
        {
            get { return new Guid("{5A27203A-E05F-4eea-B80F-A5F29A00FDF2}"); }
        }
        protected override System.Drawing.Bitmap Icon
        {
            get { return XformComponents.Properties.Resources.ShearVector_24x24; }
        }
    }
}
