using System;

using Grasshopper.Kernel;
using Rhino.Geometry;

namespace VectorComponents.PlaneComponents
{
    /// <summary>
    /// Splits a plane into its origin and three axis vectors, which RhinoCommon keeps unit length
    /// and mutually perpendicular for a valid plane.
    /// </summary>
    public class Component_DeconstructPlane : GH_Component
    {
        public Component_DeconstructPlane()
            : base("Deconstruct Plane", "DePlane", "Deconstruct a plane into its component parts.", "Vector", "Plane")
        {
        }

        protected override void RegisterInputParams(GH_Component.GH_InputParamManager pManager)
        {
            pManager.AddPlaneParameter("Plane", "P", "Plane to deconstruct", GH_ParamAccess.item, Plane.WorldXY);
        }

        protected override void RegisterOutputParams(GH_Component.GH_OutputParamManager pManager)
        {
            pManager.AddPointParameter("Origin", "O", "Origin point", GH_ParamAccess.item);
            pManager.AddVectorParameter("X-Axis", "X", "X-Axis vector", GH_ParamAccess.item);
            pManager.AddVectorParameter("Y-Axis", "Y", "Y-Axis vector", GH_ParamAccess.item);
            pManager.AddVectorParameter("Z-Axis", "Z", "Z-Axis vector", GH_ParamAccess.item);
        }

        protected override void SolveInstance(IGH_DataAccess DA)
        {
            Plane plane = Plane.Unset;
            if (!DA.GetData<Plane>(0, ref plane)) return;
            // Invalid planes leave all four outputs empty, so downstream components never see a
            // partial set of axes.
            if (!plane.IsValid) return;

            DA.SetData(0, plane.Origin);
            DA.SetData(1, plane.XAxis);
            DA.SetData(2, plane.YAxis);
            DA.SetData(3, plane.ZAxis);
        }

        public override GH_Exposure Exposure { get { return GH_Exposure.primary; } }
        protected override System.Drawing.Bitmap Icon { get { return My.Resources.Resources.PlaneComponents_24x24; } }
        /// <summary>
        /// The GUID identifies the component in saved definitions, so changing it breaks existing
        /// files that reference it.
        /// </summary>
        public override Guid ComponentGuid { get { return new Guid("{3CD2949B-4EA8-4ffb-A70C-5C380F9F46EA}"); } }
    }
}
