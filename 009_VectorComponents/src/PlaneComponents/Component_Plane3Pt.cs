using System;

using Grasshopper.Kernel;
using Rhino.Geometry;

namespace VectorComponents.PlaneComponents
{
    /// <summary>
    /// Builds a plane with A as origin, the X-axis pointing from A towards B, and C fixing which
    /// side Y points to.
    /// </summary>
    public class Component_Plane3Pt : GH_Component
    {
        public Component_Plane3Pt()
            : base("Plane 3Pt", "Pl 3Pt", "Create a plane through three points.", "Vector", "Plane")
        {
        }

        protected override void RegisterInputParams(GH_Component.GH_InputParamManager pManager)
        {
            pManager.AddPointParameter("Point A", "A", "Origin point", GH_ParamAccess.item);
            pManager.AddPointParameter("Point B", "B", "X-direction point", GH_ParamAccess.item);
            pManager.AddPointParameter("Point C", "C", "Orientation point", GH_ParamAccess.item);
        }

        protected override void RegisterOutputParams(GH_Component.GH_OutputParamManager pManager)
        {
            pManager.AddPlaneParameter("Plane", "Pl", "Plane definition", GH_ParamAccess.item);
        }

        protected override void SolveInstance(IGH_DataAccess DA)
        {
            Point3d ptA = Point3d.Unset;
            Point3d ptB = Point3d.Unset;
            Point3d ptC = Point3d.Unset;
            if (!DA.GetData<Point3d>(0, ref ptA)) return;
            if (!DA.GetData<Point3d>(1, ref ptB)) return;
            if (!DA.GetData<Point3d>(2, ref ptC)) return;
            if (!ptA.IsValid) return;
            if (!ptB.IsValid) return;
            // Coincident or collinear points pass these checks, and the constructed plane is then
            // invalid.
            if (!ptC.IsValid) return;

            // Point order sets orientation: swapping B and C flips the normal.
            DA.SetData(0, new Plane(ptA, ptB, ptC));
        }

        public override GH_Exposure Exposure { get { return GH_Exposure.secondary | GH_Exposure.obscure; } }
        protected override System.Drawing.Bitmap Icon { get { return My.Resources.Resources.Plane3Pt_24x24; } }
        public override Guid ComponentGuid { get { return new Guid("{C98A6015-7A2F-423c-BC66-BDC505249B45}"); } }
    }
}
