/*
 * Divides a curve into N segments and outputs one horizontally aligned plane at each division
 * point, together with the parameters used. DivideByCount is called with the ends included, so an
 * open curve yields N+1 parameters and a closed curve yields N. Each plane takes the tangent
 * projected onto XY as its X axis and has world Z as its normal. Points where that projection is
 * zero are skipped, so the two output lists always have equal length but can be shorter than the
 * division count.
 */
using System;
using System.Collections.Generic;

using Grasshopper.Kernel;
using Rhino.Geometry;
using Grasshopper.Kernel.Types;
using Rhino;

namespace VectorComponents.DivisionComponents
{
    /// <summary>
    /// Individual UI Component for GhPython compatibility
    /// </summary>
    public class Component_CurveFramesHorizontal : GH_Component
    {
        public Component_CurveFramesHorizontal(): base("Horizontal Frames", "HFrames", "Generate a number of equally spaced, horizontally aligned curve frames.", "Curve", "Division") {  }

        protected override void RegisterInputParams(GH_InputParamManager pManager)
        {
            pManager.AddCurveParameter("Curve", "C", "Curve to divide", GH_ParamAccess.item);
            pManager.AddIntegerParameter("Count", "N", "Number of segments", GH_ParamAccess.item, 10);
        }

        protected override void RegisterOutputParams(GH_OutputParamManager pManager)
        {
            pManager.AddPlaneParameter("Frames", "F", "Curvature frames", GH_ParamAccess.list);
            pManager.AddNumberParameter("Parameters", "t", "Parameter values at division points", GH_ParamAccess.list);
        }

        protected override void SolveInstance(IGH_DataAccess DA)
        {
            int N = -1;
            Curve crv = null;

            // Data access
            if (!DA.GetData(0, ref crv)) { return; }
            if (!DA.GetData(1, ref N)) { return; }

            // Counts of zero or less end the solution without setting either output, not even to
            // empty lists.
            if (N <= 0) { return; }

            // Construction
            var ts = crv.DivideByCount(N, true);

            var frames = new List<GH_Plane>();
            var parameters = new List<GH_Number>();

            // When division fails, ts is null and both outputs are set to empty lists.
            if (ts != null)
            {
                foreach (var t in ts)
                {
                    var T = crv.TangentAt(t);
                    T.Z = 0.0;

                    // A vertical tangent has no horizontal part, so that point is dropped from
                    // both lists at once. This keeps frame i paired with parameter i.
                    if (!T.Unitize())
                        continue;

                    var Y = Vector3d.CrossProduct(Vector3d.ZAxis, T);

                    var pla = new Plane(crv.PointAt(t), T, Y);
                    frames.Add(new GH_Plane(pla));
                    parameters.Add(new GH_Number(t));
                }
            }

            // Assign output
            DA.SetDataList(0, frames);
            DA.SetDataList(1, parameters);
        }

        // Exposure &icon override
        public override GH_Exposure Exposure {  get { return GH_Exposure.tertiary; } }
        protected override System.Drawing.Bitmap Icon { get { return My.Resources.Resources.CurveFramesHorizontal_24x24; } }
        public override Guid ComponentGuid { get { return new Guid("{8D058945-CE47-4e7c-82AF-3269295D7890}"); } }  
    }
}
