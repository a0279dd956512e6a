using System;
using System.Linq;

using Grasshopper.Kernel;
using Rhino.Geometry;

namespace VectorComponents.PlaneComponents
{
    /// <summary>
    /// Builds a plane with origin at the start of line A, X-axis along A, and Y taken from the
    /// direction of B.
    /// </summary>
    public class Component_PlaneLineLine : GH_Component
    {
        public Component_PlaneLineLine()
            : base("Line + Line", "LnLn", "Create a plane from two line segments.", "Vector", "Plane")
        {
        }

        protected override void RegisterInputParams(GH_Component.GH_InputParamManager pManager)
        {
            pManager.AddLineParameter("Line A", "A", "First line constraint. Plane origin will be at line start.", GH_ParamAccess.item);
            pManager.AddLineParameter("Line B", "B", "Second line constraint. Line B should be co-planar with but not parallel to Line A.", GH_ParamAccess.item);
        }

        protected override void RegisterOutputParams(GH_Component.GH_OutputParamManager pManager)
        {
            pManager.AddPlaneParameter("Plane", "Pl", "Plane definition", GH_ParamAccess.item);
        }

        protected override void SolveInstance(IGH_DataAccess DA)
        {
            Line lineA = Line.Unset;
            Line lineB = Line.Unset;
            if (!DA.GetData<Line>(0, ref lineA)) return;
            if (!DA.GetData<Line>(1, ref lineB)) return;
            if (!lineA.IsValid) return;
            if (!lineB.IsValid) return;

            // Either line being degenerate leaves an axis undefined, so both lengths are checked.
            if (lineA.Length < 1e-32 || lineB.Length < 1e-32)
            {
                AddRuntimeMessage(GH_RuntimeMessageLevel.Error, "Line length is near zero, plane orientation is undefined");
                return;
            }
            // Both endpoints of B must lie on the infinite extension of A for this to trigger; B
            // parallel but offset from A passes this check and is caught when the plane is built.
            if (lineA.DistanceTo(lineB.From, false) < 1e-32 && lineA.DistanceTo(lineB.To, false) < 1e-32)
            {
                AddRuntimeMessage(GH_RuntimeMessageLevel.Error, "Lines are co-linear, plane orientation is undefined");
                return;
            }

            // Only the direction of B is used, so its position does not affect the result and
            // co-planarity is not enforced.
            Plane plane = new Plane(lineA.From, lineA.Direction, lineB.Direction);
            if (!plane.IsValid)
            {
                AddRuntimeMessage(GH_RuntimeMessageLevel.Error, "Lines are parallel, plane orientation is undefined");
                return;
            }
            DA.SetData(0, plane); 
        }

        public override GH_Exposure Exposure { get { return GH_Exposure.secondary | GH_Exposure.obscure; } }
        protected override System.Drawing.Bitmap Icon { get { return My.Resources.Resources.PlaneLineLine_24x24; } }
        public override Guid ComponentGuid { get { return new Guid("{D788AD7F-6D68-4106-8B2F-9E55E6E107C0}"); } }
    }
}
