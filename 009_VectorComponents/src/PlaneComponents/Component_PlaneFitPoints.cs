using System;
using System.Collections.Generic;
using System.Linq;

using Grasshopper.Kernel;
using Grasshopper.Kernel.Types;
using Rhino.Geometry;
using Rhino.Collections;

namespace VectorComponents.PlaneComponents
{
    /// <summary>
    /// Fits a least-squares plane through a point list and reports the largest point-to-plane
    /// distance.
    /// </summary>
    public class Component_PlaneFitPoints : GH_Component
    {
        public Component_PlaneFitPoints()
            : base("Plane Fit", "PlFit", "Fit a plane through a set of points.", "Vector", "Plane")
        {
        }

        protected override void RegisterInputParams(GH_Component.GH_InputParamManager pManager)
        {
            pManager.AddPointParameter("Points", "P", "Points to fit", GH_ParamAccess.list);
        }

        protected override void RegisterOutputParams(GH_Component.GH_OutputParamManager pManager)
        {
            pManager.AddPlaneParameter("Plane", "Pl", "Plane definition", GH_ParamAccess.item);
            pManager.AddNumberParameter("Deviation", "dx", "Maximum deviation between points and plane", GH_ParamAccess.item);
        }

        protected override void SolveInstance(IGH_DataAccess DA)
        {
            Point3dList points_list;
            List<GH_Point> pts = new List<GH_Point>();
            if (!DA.GetDataList<GH_Point>(0, pts)) return;
            // An empty list returns silently, while a list whose entries are all null or invalid
            // raises an error below.
            if (pts.Count == 0) return;

            points_list = new Point3dList(pts.Count);
            int _i = 0;
            int _j = checked(pts.Count - 1);
            // Null and invalid items are skipped, so the fit uses only the usable points and may
            // use fewer than supplied.
            for (int i = _i; i <= _j; i = checked(i + 1))
            {
                if (pts[i] == null)
                {
                    continue;
                }

                if (!pts[i].IsValid)
                {
                    continue;
                }

                points_list.Add(pts[i].Value);
            }
            if (points_list.Count == 0)
            {
                AddRuntimeMessage(GH_RuntimeMessageLevel.Error, "Insufficient points supplied");
                return;
            }

            if (points_list.Count == 1)
            {
                // A single point has no defined orientation, so a world-XY-aligned plane is placed
                // there and no deviation is output.
                DA.SetData(0, new Plane(points_list[0], Vector3d.XAxis, Vector3d.YAxis));
            }
            else
            {
                Plane plane;
                double maximumDeviation;

                switch (Plane.FitPlaneToPoints(points_list, out plane, out maximumDeviation))
                {
                    case PlaneFitResult.Success:
                        break;

                    case PlaneFitResult.Inconclusive:
                        AddRuntimeMessage(GH_RuntimeMessageLevel.Warning, "Plane fitting was inconclusive");
                        break;

                    case PlaneFitResult.Failure:
                        AddRuntimeMessage(GH_RuntimeMessageLevel.Error, "Plane could not be fitted");
                        break;
                }

                // The plane is output even after an inconclusive or failed fit, so downstream data
                // should be checked alongside the runtime message.
                DA.SetData(0, plane);
                // Rounding to nine decimals hides floating-point noise, for example 1.2e-12
                // becomes 0.
                DA.SetData(1, Math.Round(maximumDeviation, 9));
            }
        }

        public override GH_Exposure Exposure { get { return GH_Exposure.secondary | GH_Exposure.obscure; } }
        protected override System.Drawing.Bitmap Icon { get { return My.Resources.Resources.PlaneFit_24x24; } }
        public override Guid ComponentGuid { get { return new Guid("{33BFC73C-19B2-480b-81E6-F3523A012EA6}"); } }
    }
}
