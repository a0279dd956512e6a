/*
 * Builds the earlier Shear Angle component, which shears a required geometry item by tilting the
 * base plane's Z axis through two radian angles and passing the result to Transform.Shear. It has
 * no transform output. A missing geometry, plane or angle stops the solve before anything is
 * computed.
 */
using System;

using Grasshopper.Kernel;
using Rhino;
using Rhino.Geometry;

using GH_IO.Serialization;

namespace LinearXForms
{
    public class Component_ShearAngle_OBSOLETE : GH_Component
    {
        public Component_ShearAngle_OBSOLETE() : base("Shear Angle", "Shear", "Shear an object based on tilt angles.", "Transform", "Affine") { }

        protected override void RegisterInputParams(GH_Component.GH_InputParamManager pManager)
        {
            pManager.AddGeometryParameter("Geometry", "G", "Base geometry", GH_ParamAccess.item);
            pManager.AddPlaneParameter("Base", "P", "Base plane", GH_ParamAccess.item, Plane.WorldXY);
            pManager.AddNumberParameter("Angle X", "Ax", "Rotation around {x} axis in radians", GH_ParamAccess.item);
            pManager.AddNumberParameter("Angle Y", "Ay", "Rotation around {y} axis in radians", GH_ParamAccess.item);
        }

        protected override void RegisterOutputParams(GH_Component.GH_OutputParamManager pManager)
        {
            pManager.AddGeometryParameter("Geometry", "G", "Sheared geometry", GH_ParamAccess.item);
        }

        protected override void SolveInstance(IGH_DataAccess DA)
        {
            Grasshopper.Kernel.Types.IGH_GeometricGoo geom = null;
            Plane basePlane = Plane.Unset;
            double rotationAngleXRadians = double.NaN;
            double rotationAngleYRadians = double.NaN;

            // Geometry is read with a checked GetData here, so unlike Component_ShearAngle the
            // solve ends when no geometry arrives.
            if (!DA.GetData(0, ref geom)) return;
            if (!DA.GetData(1, ref basePlane)) return;
            if (!DA.GetData(2, ref rotationAngleXRadians)) return;
            if (!DA.GetData(3, ref rotationAngleYRadians)) return;

            // total validation...
            if (!basePlane.IsValid) return;
            // NaN, infinity and the Rhino unset value are rejected for both angles before any
            // rotation.
            if (!RhinoMath.IsValidDouble(rotationAngleXRadians)) return;
            if (!RhinoMath.IsValidDouble(rotationAngleYRadians)) return;


            // create the maximum shear vector
            Vector3d maxShearVector = basePlane.ZAxis;
            // The X rotation runs before the Y rotation about the fixed base Y axis, and the order
            // matters because the two rotations do not commute. An X angle of zero with a Y angle
            // of π/2 turns the vector onto the base X axis.
            maxShearVector.Rotate(rotationAngleXRadians, basePlane.XAxis);
            maxShearVector.Rotate(rotationAngleYRadians, basePlane.YAxis);

            // shear
            var g = geom.DuplicateGeometry();
            Transform xShear = Transform.Shear(basePlane, basePlane.XAxis, basePlane.YAxis, maxShearVector);
            g = g.Transform(xShear);

            DA.SetData(0, g);
        }


        public override GH_Exposure Exposure
        {
            // Hidden exposure keeps this component off the toolbar while its Guid still loads in
            // documents that use it.
            get { return GH_Exposure.hidden; }
        }
        public override Guid ComponentGuid
        {
            get { return new Guid("{77BFB6A1-0305-4645-B309-CD6DBF1205D7}"); }
        }
        protected override System.Drawing.Bitmap Icon
        {
            get { return XformComponents.Properties.Resources.ShearAngle_24x24; }
        }
    }
}
