using System;
using System.Collections.Generic;

using Grasshopper.Kernel;
using Rhino.Geometry;

namespace VectorComponents.PlaneComponents
{
    /// <summary>
    /// Projects a point onto a plane and reports the foot point, its plane coordinates and the
    /// signed distance.
    /// </summary>
    public class Component_PlaneClosestPoint : GH_Component
    {
        public Component_PlaneClosestPoint()
            : base("Plane Closest Point", "CP", "Find the closest point on a plane.", "Vector", "Plane")
        {
        }

        protected override void RegisterInputParams(GH_Component.GH_InputParamManager pManager)
        {
            pManager.AddPointParameter("Point", "S", "Sample point", GH_ParamAccess.item);
            pManager.AddPlaneParameter("Plane", "P", "Projection plane", GH_ParamAccess.item);
        }

        protected override void RegisterOutputParams(GH_Component.GH_OutputParamManager pManager)
        {
            pManager.AddPointParameter("Point", "P", "Projected point", GH_ParamAccess.item);
            pManager.AddPointParameter("UV Point", "uv", "{uv} coordinates of projected point", GH_ParamAccess.item);
            pManager.AddNumberParameter("Distance", "D", "Signed distance between point and plane", GH_ParamAccess.item);
            // UV output is hidden in the viewport because it is in plane coordinates and would
            // draw at a misleading location in world space.
            pManager.HideParameter(1);
        }

        protected override void SolveInstance(IGH_DataAccess DA)
        {
            Plane plane;
            Point3d point = Point3d.Unset;
            plane = Plane.Unset;
            if (!DA.GetData<Point3d>(0, ref point)) return;
            if (!DA.GetData<Plane>(1, ref plane)) return;
            if (!point.IsValid) return;
            if (!plane.IsValid) return;

            double u, v;
            // A failed projection leaves all outputs empty instead of emitting unset values.
            if (!plane.ClosestParameter(point, out u, out v))
            {
                AddRuntimeMessage(GH_RuntimeMessageLevel.Error, "Point projection failed");
                return;
            }

            DA.SetData(0, plane.PointAt(u, v));
            // u and v are measured along the plane's X and Y axes from its origin, for example (2,
            // 3, 0) means origin + 2X + 3Y.
            DA.SetData(1, new Point3d(u, v, 0.0));
            // The sign is positive when the point is on the side the plane's Z-axis points to.
            DA.SetData(2, plane.DistanceTo(point));
        }

        public override GH_Exposure Exposure { get { return GH_Exposure.tertiary; } }
        protected override System.Drawing.Bitmap Icon { get { return My.Resources.Resources.PlaneClosestPoint_24x24; } }
        public override Guid ComponentGuid { get { return new Guid("{B075C065-EFDA-4c9f-9CC9-288362B1B4B9}"); } }
        public override IEnumerable<string> Keywords { get { return new string[] { "CP", "Nearest" }; } }
    }
}
