/*
 * Builds a Grasshopper component that outputs a plane through a given point, using the world X and
 * Y axes. Grasshopper calls the Register methods to set up one point input and one plane output,
 * then calls SolveInstance, which reads the origin and emits the plane.
 */
using GH_IO.Serialization;
using Grasshopper.Kernel;
using Rhino.Geometry;
using System;

namespace VectorComponents.PlaneComponents
{
    public class Component_XYPlane : GH_Component
    {
        public Component_XYPlane()
            : base("XY Plane", "XY", "World XY plane.", "Vector", "Plane")
        {
        }
        #region methods
        protected override void RegisterInputParams(GH_InputParamManager pManager)
        {
            // When nothing is connected, the origin defaults to the world origin (0,0,0).
            pManager.AddPointParameter("Origin", "O", "Origin of plane", GH_ParamAccess.item, Point3d.Origin);
        }

        protected override void RegisterOutputParams(GH_OutputParamManager pManager)
        {
            pManager.AddPlaneParameter("Plane", "P", "World XY plane", GH_ParamAccess.item);
        }

        protected override void SolveInstance(IGH_DataAccess DA)
        {
            Point3d Origin = Point3d.Unset;
            // Leaves the output empty if the origin can't be read or is not a valid point, such as
            // Point3d.Unset.
            if (!DA.GetData("Origin", ref Origin)) { return; }
            if (!Origin.IsValid) { return; }

            // Because X cross Y is Z, the plane's normal points up the world Z axis.
            Plane NewPlane = new Plane(Origin, Vector3d.XAxis, Vector3d.YAxis);

            DA.SetData("Plane", NewPlane);
        }

        public override GH_Exposure Exposure
        {
            get { return GH_Exposure.primary; }
        }
        #endregion

        protected override System.Drawing.Bitmap Icon
        {
            get { return My.Resources.Resources.WorldXYPlane_24x24; }
        }

        public override Guid ComponentGuid
        {
            // Grasshopper uses this fixed id to identify the component, so changing it breaks
            // saved definitions that use it.
            get { return new Guid("{17B7152B-D30D-4d50-B9EF-C9FE25576FC2}"); }
        }
    }
}
