/*
 * Samples a surface face on a regular grid in its parameter domain and outputs an oriented plane
 * and the sampled uv pair for each kept sample, each as a data tree. SolveInstance reads the
 * surface and two segment counts, derives one step per direction from the face domain, then walks
 * u in the outer loop and v in the inner loop. Each u value becomes its own branch, so the frame
 * tree and the uv tree share one path layout and one item order.
 */
using Grasshopper.Kernel;
using Grasshopper.Kernel.Data;
using Grasshopper.Kernel.Types;
using Rhino.Geometry;
using System;
using System.Collections.Generic;

namespace VectorComponents.DivisionComponents
{
    public class Component_SurfaceFrames : GH_Component
    {
        public Component_SurfaceFrames()
          : base("Surface Frames", "SFrames",
              "Generate a grid of {uv} frames on a surface",
              "Surface", "Util")
        { }

        public override GH_Exposure Exposure => GH_Exposure.secondary;

        protected override void RegisterInputParams(GH_Component.GH_InputParamManager pManager)
        {
            pManager.AddSurfaceParameter("Surface", "S", "Surface to divide", GH_ParamAccess.item);
            pManager.AddIntegerParameter("U Count", "U", "Number of segments in U-direction", GH_ParamAccess.item, 10);
            pManager.AddIntegerParameter("V Count", "V", "Number of segments in V-direction", GH_ParamAccess.item, 10);
        }

        protected override void RegisterOutputParams(GH_Component.GH_OutputParamManager pManager)
        {
            pManager.AddPlaneParameter("Frames", "F", "Surface Frames", GH_ParamAccess.tree);
            pManager.AddPointParameter("Parameters", "uv", "Parameter coordinates at division points", GH_ParamAccess.tree);
            // Output 1 carries parameter coordinates rather than model-space points, so its
            // preview is hidden.
            pManager.HideParameter(1);
        }

        protected override void SolveInstance(IGH_DataAccess DA)
        {
            GH_Surface _surface = null;
            GH_Integer _uSegments = null;
            GH_Integer _vSegments = null;

            if (!DA.GetData(0, ref _surface))
                return;

            if (!DA.GetData(1, ref _uSegments))
                return;

            if (!DA.GetData(2, ref _vSegments))
                return;

            if (!_uSegments.IsValid)
                return;

            if (!_vSegments.IsValid)
                return;

            // A count of zero would make the step infinite, which also makes the loop bound
            // infinite, so the loops would never end; a negative count gives a negative step that
            // never passes the bound either.
            if (_uSegments.Value <= 0)
                return;

            if (_vSegments.Value <= 0)
                return;

            Interval bounds_u = _surface.Face.Domain(0);
            Interval bounds_v = _surface.Face.Domain(1);
            // The face domain is split evenly; with domain [0,1] and U = 4, step_u is 0.25.
            double step_u = bounds_u.Length / _uSegments.Value;
            double step_v = bounds_v.Length / _vSegments.Value;

            // Output paths start from the surface input's target path with its target index
            // appended, so each solved surface gets its own sub-tree; e.g. path {0} and index 2
            // give {0;2}.
            GH_Path temp_path = new GH_Path(DA.ParameterTargetPath(0));
            temp_path = temp_path.AppendElement(DA.ParameterTargetIndex(0));

            GH_Structure<GH_Plane> l_Planes = new GH_Structure<GH_Plane>();
            GH_Structure<GH_Point> l_Points = new GH_Structure<GH_Point>();

            // pCount numbers the u rows from 0 and becomes the last element of each branch path.
            int pCount = -1;
            // The half-step slack on the bound keeps the sample at Max despite rounding in the
            // repeated addition, giving U + 1 rows: with [0,1] and step 0.25, u runs 0, 0.25, 0.5,
            // 0.75, 1.0 and stops at 1.25, which exceeds 1.125.
            for (double u = bounds_u.Min; u <= bounds_u.Max + 0.5 * step_u; u += step_u)
            {
                pCount++;
                List<GH_Plane> l_PlanesPath = new List<GH_Plane>();
                List<GH_Point> l_PointsPath = new List<GH_Point>();

                for (double v = bounds_v.Min; v <= bounds_v.Max + 0.5 * step_v; v += step_v)
                {
                    // A single-face untrimmed Brep accepts every sample; otherwise the uv pair
                    // must pass IsPointOnFace, so rejected samples are left out and a row can hold
                    // fewer than V + 1 items.
                    if (_surface.Value.IsSurface || _surface.IsPointOnFace(u,v))
                    {
                        // Frame
                        if (_surface.Face.FrameAt(u, v, out Plane frame))
                        {
                            // The frame and its uv point are added together only when FrameAt
                            // succeeds, so the two branches stay the same length and
                            // index-aligned.
                            l_PlanesPath.Add(new GH_Plane(frame));
                            // The uv pair is stored as a point with u in X, v in Y and Z at 0.
                            l_PointsPath.Add(new GH_Point(new Point3d(u, v, 0.0)));
                        }       
                    }
                }
                // Both trees use the same path, e.g. {0;2;3} for the fourth u row of that surface.
                l_Planes.AppendRange(l_PlanesPath, temp_path.AppendElement(pCount));
                l_Points.AppendRange(l_PointsPath, temp_path.AppendElement(pCount));
            }
            DA.SetDataTree(0, l_Planes);
            DA.SetDataTree(1, l_Points);
        }

        protected override System.Drawing.Bitmap Icon => My.Resources.Resources.SurfaceFrames_24x24;

        public override Guid ComponentGuid
        {
            get { return new Guid("{332378F4-ACB2-43fe-8593-ED22BFEB2721}"); }
        }
    }
}
