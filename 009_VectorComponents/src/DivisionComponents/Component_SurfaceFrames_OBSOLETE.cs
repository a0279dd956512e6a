/*
 * Hidden variant of the surface frames component that samples a surface face on a regular uv grid
 * and returns the kept frames and their uv coordinates as two flat lists instead of trees.
 * SolveInstance validates the surface and both counts, derives one step per direction from the
 * face domain, and walks u in the outer loop and v in the inner loop. Items are therefore ordered
 * row by row with v changing fastest, and with no per-row branches the row boundaries are not kept
 * in the output.
 */
using Grasshopper.Kernel;
using Rhino.Geometry;
using System.Collections.Generic;
using Grasshopper.Kernel.Types;
using System;

namespace VectorComponents.DivisionComponents
{
    public class Component_SurfaceFrames_OBSOLETE : GH_Component
    {
        public Component_SurfaceFrames_OBSOLETE()
          : base("Surface Frames [OBSOLETE]", "Frames",
              "Generate a grid of {uv} frames on a surface",
              "Surface", "Util")
        {
        }

        /// <summary>
        /// Hidden exposure keeps the component off the toolbar; the GUID below is what ties placed
        /// instances to this class.
        /// </summary>
        public override GH_Exposure Exposure => GH_Exposure.hidden;

        protected override void RegisterInputParams(GH_Component.GH_InputParamManager pManager)
        {
            pManager.AddSurfaceParameter("Surface", "S", "Surface to divide", GH_ParamAccess.item);
            pManager.AddIntegerParameter("U Count", "U", "Number of segments in U-direction", GH_ParamAccess.item, 10);
            pManager.AddIntegerParameter("V Count", "V", "Number of segments in V-direction", GH_ParamAccess.item, 10);
        }

        protected override void RegisterOutputParams(GH_Component.GH_OutputParamManager pManager)
        {
            pManager.AddPlaneParameter("Frames", "F", "Surface Frames", GH_ParamAccess.list);
            pManager.AddPointParameter("Parameters", "uv", "Parameter coordinates at division points", GH_ParamAccess.list);
            pManager.HideParameter(1);
        }

        protected override void SolveInstance(IGH_DataAccess iData)
        {
            GH_Surface _surface = null;
            GH_Integer _uSegments = null;
            GH_Integer _vSegments = null;

            if (!iData.GetData(0, ref _surface))
                return;

            if (!iData.GetData(1, ref _uSegments))
                return;

            if (!iData.GetData(2, ref _vSegments))
                return;

            if (!_surface.IsValid)
                return;

            if (!_uSegments.IsValid)
                return;

            if (!_vSegments.IsValid)
                return;

            // Counts at or below zero would make the step infinite or negative, and neither would
            // ever pass the loop bounds below.
            if (_uSegments.Value <= 0)
                return;

            if (_vSegments.Value <= 0)
                return;

            Interval bounds_u = _surface.Face.Domain(0);
            Interval bounds_v = _surface.Face.Domain(1);
            // E.g. a face domain of [0,4] with V = 2 gives step_v = 2.
            double step_u = bounds_u.Length / _uSegments.Value;
            double step_v = bounds_v.Length / _vSegments.Value;

            List<GH_Plane> l_Planes = new List<GH_Plane>();
            List<GH_Point> l_Points = new List<GH_Point>();

            // Adding half a step to the bound keeps the last sample at Max despite rounding, so
            // each direction yields count + 1 values; e.g. step 2 on [0,4] gives v = 0, 2, 4.
            for (double u = bounds_u.Min; u <= bounds_u.Max + 0.5 * step_u; u += step_u)
            {
                for (double v = bounds_v.Min; v <= bounds_v.Max + 0.5 * step_v; v += step_v)
                {
                    // A single-face untrimmed Brep accepts every sample; otherwise the uv pair
                    // must pass IsPointOnFace, and rejected samples are left out of both lists.
                    if (_surface.Value.IsSurface || _surface.IsPointOnFace(u, v))
                    {
                        // Frame
                        if (_surface.Face.FrameAt(u, v, out Plane frame))
                        {
                            // Planes and uv points are added in the same step, so index k in one
                            // list matches index k in the other.
                            l_Planes.Add(new GH_Plane(frame));
                            l_Points.Add(new GH_Point(new Point3d(u, v, 0.0)));
                        }
                    }
                }
            }

            iData.SetDataList(0, l_Planes);
            iData.SetDataList(1, l_Points);
        }

        public override Guid ComponentGuid
        {
            get { return new Guid("{59143F40-32F3-47c1-B9AE-1A09EB9C926B}"); }
        }

    }
}
