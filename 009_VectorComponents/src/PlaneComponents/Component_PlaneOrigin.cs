using System;

using Grasshopper.Kernel;
using Rhino.Geometry;

namespace VectorComponents.PlaneComponents
{
    /// <summary>
    /// Moves a plane to a new origin while keeping its axes unchanged.
    /// </summary>
    public class Component_PlaneOrigin : GH_Component
    {
        public Component_PlaneOrigin()
            : base("Plane Origin", "Pl Origin", "Change the origin point of a plane", "Vector", "Plane")
        {
        }

        protected override void RegisterInputParams(GH_Component.GH_InputParamManager pManager)
        {
            // Neither input has a default value, so the component stays empty until both are
            // supplied.
            pManager.AddPlaneParameter("Base", "B", "Base plane", GH_ParamAccess.item);
            pManager.AddPointParameter("Origin", "O", "New origin point of plane", GH_ParamAccess.item);
        }

        protected override void RegisterOutputParams(GH_Component.GH_OutputParamManager pManager)
        {
            pManager.AddPlaneParameter("Plane", "Pl", "Plane definition", GH_ParamAccess.item);
        }

        protected override void SolveInstance(IGH_DataAccess DA)
        {
            Plane basePl = Plane.Unset;
            Point3d origin = Point3d.Unset;
            if (!DA.GetData<Plane>(0, ref basePl)) return;
            if (!DA.GetData<Point3d>(1, ref origin)) return;
            if (!basePl.IsValid) return;
            if (!origin.IsValid) return;

            // Plane is a struct, so changing the local copy's origin leaves the incoming plane
            // data untouched.
            basePl.Origin = origin;
            DA.SetData(0, basePl);
        }

        public override GH_Exposure Exposure { get { return GH_Exposure.secondary | GH_Exposure.obscure; } }
        protected override System.Drawing.Bitmap Icon { get { return My.Resources.Resources.PlaneOrigin_24x24; } }
        public override Guid ComponentGuid { get { return new Guid("{75EEC078-A905-47a1-B0D2-0934182B1E3D}"); } }
    }
}
