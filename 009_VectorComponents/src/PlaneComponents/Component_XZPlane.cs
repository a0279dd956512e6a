using System;

using Grasshopper.Kernel;
using Rhino.Geometry;

namespace VectorComponents.PlaneComponents
{
    /// <summary>
    /// Outputs a plane spanned by world X and world Z at the given origin, so the plane normal is X
    /// cross Z, which points along negative world Y.
    /// </summary>
    public class Component_XZPlane : GH_Component
    {
        public Component_XZPlane()
            : base("XZ Plane", "XZ", "World XZ plane.", "Vector", "Plane")
        {
        }

        protected override void RegisterInputParams(GH_Component.GH_InputParamManager pManager)
        {
            pManager.AddPointParameter("Origin", "O", "Origin of plane", GH_ParamAccess.item, Point3d.Origin);
        }

        protected override void RegisterOutputParams(GH_Component.GH_OutputParamManager pManager)
        {
            pManager.AddPlaneParameter("Plane", "P", "World XZ plane", GH_ParamAccess.item);
        }

        protected override void SolveInstance(IGH_DataAccess DA)
        {
            Point3d origin = Point3d.Unset;
            if (!DA.GetData<Point3d>(0, ref origin)) return;
            // An unset or non-finite origin produces no output rather than an invalid plane.
            if (!origin.IsValid) return;

            DA.SetData(0, new Plane(origin, Vector3d.XAxis, Vector3d.ZAxis));
        }

        public override GH_Exposure Exposure { get { return GH_Exposure.primary | GH_Exposure.obscure; } }
        protected override System.Drawing.Bitmap Icon { get { return My.Resources.Resources.WorldXZPlane_24x24; } }
        /// <summary>
        /// The GUID identifies the component in saved definitions, so changing it breaks existing
        /// files that reference it.
        /// </summary>
        public override Guid ComponentGuid { get { return new Guid("{8CC3A196-F6A0-49ea-9ED9-0CB343A3AE64}"); } }
    }
}
