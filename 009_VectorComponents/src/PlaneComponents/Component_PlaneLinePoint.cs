using System;
using System.Linq;

using Grasshopper.Kernel;
using Rhino.Geometry;

namespace VectorComponents.PlaneComponents
{
    /// <summary>
    /// Builds a plane with origin at the line start, X-axis along the line, and orientation fixed
    /// by the extra point.
    /// </summary>
    public class Component_PlaneLinePoint : GH_Component
    {
        public Component_PlaneLinePoint()
            : base("Line + Pt", "LnPt", "Create a plane from a line and a point.", "Vector", "Plane")
        {
        }

        protected override void RegisterInputParams(GH_Component.GH_InputParamManager pManager)
        {
            pManager.AddLineParameter("Line", "L", "Line constraint. Plane origin will be at line startpoint. Plane x-axis will be parallel to line direction.", GH_ParamAccess.item);
            pManager.AddPointParameter("Point", "P", "Point on plane. Point must not be co-linear with line.", GH_ParamAccess.item);
        }

        protected override void RegisterOutputParams(GH_Component.GH_OutputParamManager pManager)
        {
            pManager.AddPlaneParameter("Plane", "Pl", "Plane definition", GH_ParamAccess.item);
        }

        protected override void SolveInstance(IGH_DataAccess DA)
        {
            Line line = Line.Unset;
            Point3d point = Point3d.Unset;
            if (!DA.GetData<Line>(0, ref line)) return;
            if (!DA.GetData<Point3d>(1, ref point)) return;
            if (!line.IsValid) return;
            if (!point.IsValid) return;

            // The 1e-32 threshold only rejects lines that are effectively exactly degenerate; very
            // short lines still pass.
            if (line.Length < 1e-32)
            {
                AddRuntimeMessage(GH_RuntimeMessageLevel.Error, "Line length is near zero, plane orientation is undefined");
                return;
            }
            // The distance is measured to the infinite line (false means unbounded), so a point
            // beyond the segment ends still counts as collinear.
            if (line.DistanceTo(point, false) < 1e-32)
            {
                AddRuntimeMessage(GH_RuntimeMessageLevel.Error, "Line and point are co-linear, plane orientation is undefined");
                return;
            }

            // Reuses the three-point constructor, with the line end acting as the X-direction
            // point.
            DA.SetData(0, new Plane(line.From, line.To, point));
        }

        public override GH_Exposure Exposure { get { return GH_Exposure.secondary | GH_Exposure.obscure; } }
        protected override System.Drawing.Bitmap Icon { get { return My.Resources.Resources.PlaneLinePoint_24x24; } }
        public override Guid ComponentGuid { get { return new Guid("{CCC3F2FF-C9F6-45f8-AA30-8A924A9BDA36}"); } }
    }
}
