using System;

using Grasshopper.Kernel;
using Rhino.Geometry;

namespace VectorComponents.PlaneComponents
{
    /// <summary>
    /// Outputs a plane spanned by world Y and world Z at the given origin, so the plane normal is Y
    /// cross Z, which points along positive world X.
    /// </summary>
    public class Component_YZPlane : GH_Component
    {
        public Component_YZPlane()
            : base("YZ Plane", "YZ", "World YZ plane.", "Vector", "Plane")
        {
        }

        protected override void RegisterInputParams(GH_Component.GH_InputParamManager pManager)
        {
            pManager.AddPointParameter("Origin", "O", "Origin of plane", GH_ParamAccess.item, Point3d.Origin);
        }

        protected override void RegisterOutputParams(GH_Component.GH_OutputParamManager pManager)
        {
            pManager.AddPlaneParameter("Plane", "P", "World YZ plane", GH_ParamAccess.item);
        }

        protected override void SolveInstance(IGH_DataAccess DA)
        {
            Point3d origin = Point3d.Unset;
            if (!DA.GetData<Point3d>(0, ref origin)) return;
            // An unset or non-finite origin produces no output rather than an invalid plane.
            if (!origin.IsValid) return;

            DA.SetData(0, new Plane(origin, Vector3d.YAxis, Vector3d.ZAxis));
        }

        public override GH_Exposure Exposure { get { return GH_Exposure.primary | GH_Exposure.obscure; } }
        protected override System.Drawing.Bitmap Icon { get { return My.Resources.Resources.WorldYZPlane_24x24; } }
        /// <summary>
        /// The GUID identifies the component in saved definitions, so changing it breaks existing
        /// files that reference it.
        /// </summary>
        public override Guid ComponentGuid { get { return new Guid("{FAD344BC-09B1-4855-A2E6-437EF5715FE3}"); } }
    }
}
