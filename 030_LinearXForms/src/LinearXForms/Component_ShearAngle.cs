/*
 * Builds a Grasshopper component that shears geometry in a base plane by tilting the plane's Z
 * axis through two angles, and outputs the resulting matrix. The tilted unit vector takes the
 * place of the Z axis in Transform.Shear, while the plane's X and Y axes are passed unchanged. The
 * matrix is wrapped as a Generic transform for the output and applied to a copy of the optional
 * geometry.
 */
using System;

using Grasshopper.Kernel;
using Rhino;
using Rhino.Geometry;

using GH_IO.Serialization;

namespace LinearXForms
{
    public class Component_ShearAngle : GH_Component
    {
        public Component_ShearAngle() : base("Shear Angle", "Shear", "Shear an object based on tilt angles.", "Transform", "Affine") { }

        protected override void RegisterInputParams(GH_Component.GH_InputParamManager pManager)
        {
            pManager.AddGeometryParameter("Geometry", "G", "Base geometry", GH_ParamAccess.item);
            pManager.AddPlaneParameter("Base", "P", "Base plane", GH_ParamAccess.item, Plane.WorldXY);
            pManager.AddNumberParameter("Angle X", "Ax", "Rotation around {x} axis in radians", GH_ParamAccess.item);
            pManager.AddNumberParameter("Angle Y", "Ay", "Rotation around {y} axis in radians", GH_ParamAccess.item);

            // Geometry is optional so only the transform can be produced; the angle inputs have no
            // default and must be connected.
            pManager[0].Optional = true;
        }

        protected override void RegisterOutputParams(GH_Component.GH_OutputParamManager pManager)
        {
            pManager.AddGeometryParameter("Geometry", "G", "Sheared geometry", GH_ParamAccess.item);
            pManager.AddTransformParameter("Transform", "X", "Transformation data", GH_ParamAccess.item);
        }

        protected override void SolveInstance(IGH_DataAccess DA)
        {
            Grasshopper.Kernel.Types.IGH_GeometricGoo geom = null;
            DA.GetData(0, ref geom);

            Plane basePlane = Plane.Unset;
            double rotationAngleXRadians = double.NaN;
            double rotationAngleYRadians = double.NaN;

            if (!DA.GetData(1, ref basePlane)) return;
            if (!DA.GetData(2, ref rotationAngleXRadians)) return;
            if (!DA.GetData(3, ref rotationAngleYRadians)) return;

            // total validation...
            if (!basePlane.IsValid) return;
            // IsValidDouble rejects NaN, infinity and the Rhino unset value, so no such angle
            // reaches Rotate.
            if (!RhinoMath.IsValidDouble(rotationAngleXRadians)) return;
            if (!RhinoMath.IsValidDouble(rotationAngleYRadians)) return;


            // create the maximum shear vector
            Vector3d maxShearVector = basePlane.ZAxis;
            // Angles are used as radians with no conversion. The X rotation acts first and the Y
            // rotation then acts about the base plane's fixed Y axis; since rotations about
            // different axes do not commute, swapping these two lines changes the result. With Ax
            // = 0 and Ay = π/2, the vector ends up along the base X axis.
            maxShearVector.Rotate(rotationAngleXRadians, basePlane.XAxis);
            maxShearVector.Rotate(rotationAngleYRadians, basePlane.YAxis);

            // shear
            var xShear = Transform.Shear(basePlane, basePlane.XAxis, basePlane.YAxis, maxShearVector);
            // Generic wraps the plain matrix for the transform output, which is set before the
            // geometry check so it exists even without geometry.
            Grasshopper.Kernel.Types.Transforms.ITransform sTform = new Grasshopper.Kernel.Types.Transforms.Generic(xShear);
            DA.SetData(1, sTform);

            if (geom == null) return;

            var g = geom.DuplicateGeometry();
            // The shear is applied to a duplicate, so the incoming geometry is not modified.
            g = g.Transform(xShear);

            DA.SetData(0, g);
        }


        public override GH_Exposure Exposure
        {
            get { return GH_Exposure.primary; }
        }
        public override Guid ComponentGuid
        {
            get { return new Guid("{F19EE36C-F21F-4e25-BE4C-4CA4B30EDA0D}"); }
        }
        protected override System.Drawing.Bitmap Icon
        {
            get { return XformComponents.Properties.Resources.ShearAngle_24x24; }
        }
    }
}
