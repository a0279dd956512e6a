/*
 * Builds the earlier Shear component, which shears a required geometry item in a base plane from a
 * grip point and a target point, without a transform output. The shear vector starts as the
 * plane's Z axis and is rotated by the rotation carrying the grip's direction from the origin onto
 * the target's. It is then unitized, scaled by the ratio of the two distances, and used as the Z
 * image in Transform.Shear.
 */
using System;

using Grasshopper.Kernel;
using Rhino.Geometry;

using GH_IO.Serialization;

namespace LinearXForms
{
    public class Component_ShearVector_OBSOLETE : GH_Component
    {
        public Component_ShearVector_OBSOLETE() : base("Shear", "Shear", "Shear an object based on a shearing vector.", "Transform", "Affine") { }

        protected override void RegisterInputParams(GH_Component.GH_InputParamManager pManager)
        {
            pManager.AddGeometryParameter("Geometry", "G", "Base geometry", GH_ParamAccess.item);
            pManager.AddPlaneParameter("Base", "P", "Base plane", GH_ParamAccess.item, Plane.WorldXY);
            pManager.AddPointParameter("Grip", "G", "Reference point", GH_ParamAccess.item, new Point3d(0, 0, 1));
            pManager.AddPointParameter("Target", "T", "Target point", GH_ParamAccess.item, new Point3d(0, 0, 1));
        }

        protected override void RegisterOutputParams(GH_Component.GH_OutputParamManager pManager)
        {
            pManager.AddGeometryParameter("Geometry", "G", "Sheared geometry", GH_ParamAccess.item);
        }

        protected override void SolveInstance(IGH_DataAccess DA)
        {
            Grasshopper.Kernel.Types.IGH_GeometricGoo geom = null;
            Plane basePlane = Plane.Unset;
            Point3d p0 = Point3d.Unset;
            Point3d p1 = Point3d.Unset;
            // Geometry is required here through a checked GetData, unlike in
            // Component_ShearVector.
            if (!DA.GetData(0, ref geom)) return;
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
                // Equal points, including both at their shared default, send the input geometry on
                // as received.
                DA.SetData(0, geom);
                return;
            }

            Vector3d d0 = p0 - basePlane.Origin;
            Vector3d d1 = p1 - basePlane.Origin;
            // A grip at the base origin has no direction and would make effect divide by zero, so
            // the solve stops with an error.
            if (d0.IsZero)
            {
                AddRuntimeMessage(GH_RuntimeMessageLevel.Error, "Shear vector is zero-length. Transform is infinite.");
                return;
            }

            double amount = d0.Length;
            double delta = d1.Length;
            // On WorldXY, a grip at (0,0,2) and a target at (0,2,2) give amount 2, delta 2√2 ≈
            // 2.83 and effect √2.
            double effect = delta / amount;

            Transform goToGlobal = Transform.Rotation(d0, d1, basePlane.Origin);

            Vector3d shearVector = basePlane.ZAxis;
            // Only the rotation acts on a vector; in the example it tilts Z by 45° toward Y, and
            // after unitizing and scaling by √2 the result is (0,1,1).
            shearVector.Transform(goToGlobal);
            shearVector.Unitize();
            shearVector *= effect;

            Transform shear = Transform.Shear(basePlane, basePlane.XAxis, basePlane.YAxis, shearVector);

            var g = geom.DuplicateGeometry();
            g = g.Transform(shear);
            DA.SetData(0, g);
        }


        public override GH_Exposure Exposure
        {
            // Hidden exposure keeps this component off the toolbar while its Guid still resolves
            // for existing documents.
            get { return GH_Exposure.hidden; }
        }
        public override Guid ComponentGuid
        {
            get { return new Guid("{3AE3A462-38FB-4d49-9F86-7558DFED7C3E}"); }
        }
        protected override System.Drawing.Bitmap Icon
        {
            get { return XformComponents.Properties.Resources.ShearVector_24x24; }
        }
    }
}
