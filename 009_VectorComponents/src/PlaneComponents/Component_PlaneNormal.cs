using System;

using Grasshopper.Kernel;
using Rhino.Geometry;

namespace VectorComponents.PlaneComponents
{
    /// <summary>
    /// Builds a plane whose Z-axis follows the given vector; RhinoCommon picks the X and Y axes, so
    /// rotation about the normal is not controlled here.
    /// </summary>
    public class Component_PlaneNormal : GH_Component
    {
        public Component_PlaneNormal()
            : base("Plane Normal", "Pl", "Create a plane perpendicular to a vector.", "Vector", "Plane")
        {
        }

        protected override void RegisterInputParams(GH_Component.GH_InputParamManager pManager)
        {
            pManager.AddPointParameter("Origin", "O", "Origin of plane", GH_ParamAccess.item, Point3d.Origin);
            pManager.AddVectorParameter("Z-Axis", "Z", "Z-Axis direction of plane", GH_ParamAccess.item, Vector3d.ZAxis);
        }

        protected override void RegisterOutputParams(GH_Component.GH_OutputParamManager pManager)
        {
            pManager.AddPlaneParameter("Plane", "P", "Plane definition", GH_ParamAccess.item);
        }

        protected override void SolveInstance(IGH_DataAccess DA)
        {
            Point3d origin = Point3d.Unset;
            Vector3d normal = Vector3d.Unset;
            if (!DA.GetData<Point3d>(0, ref origin)) return;
            if (!DA.GetData<Vector3d>(1, ref normal)) return;
            if (!origin.IsValid) return;
            if (!normal.IsValid) return;

            // A zero-length normal gives no defined orientation, and the resulting plane may come
            // out invalid.
            DA.SetData(0, new Plane(origin, normal));
        }

        public override GH_Exposure Exposure { get { return GH_Exposure.secondary; } }
        protected override System.Drawing.Bitmap Icon { get { return My.Resources.Resources.PlaneZ_24x24; } }
        public override Guid ComponentGuid { get { return new Guid("{CFB6B17F-CA82-4f5d-B604-D4F69F569DE3}"); } }
    }
}
