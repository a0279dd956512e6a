using System;
using System.Linq;

using Grasshopper.Kernel;
using Rhino.Geometry;

namespace VectorComponents.PlaneComponents
{
    /// <summary>
    /// Builds a plane from an origin and two direction vectors, which need not be unit length or
    /// perpendicular.
    /// </summary>
    public class Component_ConstructPlane : GH_Component
    {
        public Component_ConstructPlane()
            : base("Construct Plane", "Pl", "Construct a plane from an origin point and {x}, {y} axes.", "Vector", "Plane")
        {
        }

        protected override void RegisterInputParams(GH_Component.GH_InputParamManager pManager)
        {
            pManager.AddPointParameter("Origin", "O", "Origin of plane", GH_ParamAccess.item, Point3d.Origin);
            pManager.AddVectorParameter("X-Axis", "X", "X-Axis direction of plane", GH_ParamAccess.item, Vector3d.XAxis);
            pManager.AddVectorParameter("Y-Axis", "Y", "Y-Axis direction of plane", GH_ParamAccess.item, Vector3d.YAxis);
        }

        protected override void RegisterOutputParams(GH_Component.GH_OutputParamManager pManager)
        {
            pManager.AddPlaneParameter("Plane", "Pl", "Constructed plane", GH_ParamAccess.item);
        }

        protected override void SolveInstance(IGH_DataAccess DA)
        {
            Point3d origin = Point3d.Unset;
            Vector3d xAxis = Vector3d.Unset;
            Vector3d yAxis = Vector3d.Unset;
            if (!DA.GetData<Point3d>(0, ref origin)) return;
            if (!DA.GetData<Vector3d>(1, ref xAxis)) return;
            if (!DA.GetData<Vector3d>(2, ref yAxis)) return;
            if (!origin.IsValid) return;
            if (!xAxis.IsValid) return;
            // Each input is checked after all reads, so any missing or unset value aborts before a
            // plane is built.
            if (!yAxis.IsValid) return;

            // The Plane constructor normalizes X and projects Y to be perpendicular to it, so
            // parallel or zero axes yield an invalid plane on the output.
            DA.SetData(0, new Plane(origin, xAxis, yAxis));
        }

        public override GH_Exposure Exposure { get { return GH_Exposure.secondary; } }
        protected override System.Drawing.Bitmap Icon { get { return My.Resources.Resources.PlaneXY_24x24; } }
        public override Guid ComponentGuid { get { return new Guid("{BC3E379E-7206-4e7b-B63A-FF61F4B38A3E}"); } }
    }
}
