/*
 * Three components that build frames lying across a curve. The obsolete class divides a curve and
 * writes each plane and parameter to item-access outputs inside its loop.
 * Component_CurvePerpFrames divides a curve by count and either takes Rhino's perpendicular
 * frames, correcting them on closed curves so the start-to-end twist is spread along the loop, or
 * builds planes normal to the tangent. Component_CurvePerpFrame solves the perpendicular frame at
 * a single parameter by solving frames for a two-entry parameter array and picking the entry that
 * belongs to the requested value.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using Grasshopper.Kernel;
using Grasshopper.Kernel.Types;
using Grasshopper.GUI;
using Grasshopper;

using Rhino.Collections;
using Rhino.Geometry;
using Rhino;

namespace VectorComponents.DivisionComponents
{
    /// <summary>
    /// Individual UI Component for GhPython compatibility
    /// </summary>
    public class Component_CurvePerpendicular_OBSOLETE : GH_Component
    {
        public Component_CurvePerpendicular_OBSOLETE(): base("Perp Frames [OBSOLETE]", "Frm", "OBSOLETE_COMPONENT replaced by a new Perpendicular frame routine", "Curve", "Util") {  }

        protected override void RegisterInputParams(GH_InputParamManager pManager)
        {
            pManager.AddCurveParameter("Curve", "C", "Curve to divide", GH_ParamAccess.item);
            pManager.AddIntegerParameter("Number", "N", "Number of segments", GH_ParamAccess.item, 10);
        }

        protected override void RegisterOutputParams(GH_OutputParamManager pManager)
        {
            pManager.AddPlaneParameter("Frames", "F", "Curvature frames", GH_ParamAccess.item);
            pManager.AddNumberParameter("Parameters", "t", "Parameter values at division points", GH_ParamAccess.item);
        }

        protected override void SolveInstance(IGH_DataAccess iData)
        {
            Int32 N = -1;
            GH_Curve gh_crv = null;

            if (!iData.GetData(0, ref gh_crv)) { return; }
            if (!iData.GetData(1, ref N)) { return; }

            // GetData on the GH_Curve wrapper can succeed while the wrapped curve is missing,
            // which is why Value is checked separately below.
            if (gh_crv == null || N <= 0) { return; }

            var crv = gh_crv.Value;
            if (crv == null)
            {
                this.AddRuntimeMessage(GH_RuntimeMessageLevel.Error, "Curve object could not be reconstructed");
                return;
            }

            var ts = crv.DivideByCount(N, true);
            if (ts == null) { return; }

            foreach (var t in ts)
            {
                // Plane(origin, normal) makes the tangent the plane's normal, so the plane cuts
                // across the curve. Its in-plane axes are chosen by the constructor, not derived
                // from the curve.
                var plane = new Plane(crv.PointAt(t), crv.TangentAt(t));

                iData.SetData(0, plane);
                iData.SetData(1, t);
            }
        }

        // Exposure &icon override
        public override GH_Exposure Exposure { get { return GH_Exposure.hidden; } }
        protected override System.Drawing.Bitmap Icon { get { return null; } }
        public override Guid ComponentGuid { get { return new Guid("{6DA4B70C-CE98-4d52-A2BB-2FADCCF39DA0}"); } }
    }

    /// <summary>
    /// Individual UI Component for GhPython compatibility
    /// </summary>
    public class Component_CurvePerpFrames : GH_Component, IGH_InitCodeAware
    {
        public Component_CurvePerpFrames(): base("Perp Frames", "PFrames", "Generate a number of equally spaced, perpendicular frames along a curve.", "Curve", "Division") {  }
        
        /// <summary>
        /// Init code given to this component is routed to input index 1, the count N.
        /// </summary>
        public void SetInitCode(string code)
        {
            AssignInitCodeToInputParameter(1, code);
        }

        protected override void RegisterInputParams(GH_InputParamManager pManager)
        {
            pManager.AddCurveParameter("Curve", "C", "Curve to divide", GH_ParamAccess.item);
            pManager.AddIntegerParameter("Count", "N", "Number of segments", GH_ParamAccess.item, 10);
            pManager.AddBooleanParameter("Align", "A", "Align the frames", GH_ParamAccess.item, true);
        }

        protected override void RegisterOutputParams(GH_OutputParamManager pManager)
        {
            pManager.AddPlaneParameter("Frames", "F", "Curve frames", GH_ParamAccess.list);
            pManager.AddNumberParameter("Parameters", "t", "Parameter values at frame points", GH_ParamAccess.list);
        }

        protected override void SolveInstance(IGH_DataAccess DA)
        {
            bool align = false;
            Curve crv = null;
            Int32 N = 0;

            // Data access
            if (!DA.GetData(0, ref crv)) { return; }
            if (!DA.GetData(1, ref N)) { return; }
            if (!DA.GetData(2, ref align)) { return; }

            // Counts of zero or less leave every output unset.
            if (N <= 0) { return; }

            // Construction
            var ts = crv.DivideByCount(N, true);
            if (ts == null)
            {
                this.AddRuntimeMessage(GH_RuntimeMessageLevel.Error, "Curve division failed");
                return;
            }

            // The parameters are written before the alignment choice is made, so both branches
            // share this output.
            DA.SetDataList(1, ts);

            // Perform alignment
            if (align)
            {
                // On a closed curve the last perpendicular frame generally does not line up with
                // the first. The block below measures that mismatch as an angle in the start plane
                // and spreads it over the frames.
                var frames = crv.GetPerpendicularFrames(ts);
                if (crv.IsClosed)
                {
                    // 1) Construct a vector spanning from the start to the end of the curve
                    var start = frames[0];
                    var end = frames[frames.Length - 1];

                    // Adding end.XAxis to the start origin and projecting that point back onto the
                    // start plane gives the end frame's X direction as seen within the start
                    // plane. V is that direction unitized.
                    var point = start.Origin + end.XAxis;
                    var proj = start.ClosestPoint(point);

                    var V = proj - start.Origin;
                    V.Unitize();

                    // 2) Calculate the sweep angle
                    var len2 = (start.XAxis - V).SquareLength;
                    var len = Math.Sqrt(len2) * 0.5;

                    var angle = 2.0 * Math.Asin(len);

                    // 3) Rotate frames
                    for (int i = 1; i < frames.Length; i++)
                    {
                        var t = (double)i / (double)frames.Length;
                        // Plane is a struct, and calling Rotate directly on the array element
                        // changes the stored frame rather than a copy.
                        frames[i].Rotate(t * angle, frames[i].ZAxis, frames[i].Origin);
                    }
                }

                // Output
                DA.SetDataList(0, frames);
            }
            else
            {
                // Output simple frames
                var frames = new List<GH_Plane>();
                // Unaligned frames use the tangent as the normal at each point. Each plane's
                // in-plane axes are therefore chosen independently and can twist from one point to
                // the next.
                foreach (var t in ts)
                    frames.Add(new GH_Plane(new Rhino.Geometry.Plane(crv.PointAt(t), crv.TangentAt(t))));

                DA.SetDataList(0, frames);
            }
        }

        // Exposure &icon override
        public override GH_Exposure Exposure { get { return GH_Exposure.tertiary; } }
        protected override System.Drawing.Bitmap Icon { get { return My.Resources.Resources.CurveFramesPerpendicular_24x24; } }
        public override Guid ComponentGuid { get { return new Guid("{983C7600-980C-44da-BC53-C804067F667F}"); } }
    }

    /// <summary>
    /// Individual UI Component for GhPython compatibility
    /// </summary>
    public class Component_CurvePerpFrame : GH_Component
    {
        public Component_CurvePerpFrame(): base("Perp Frame", "PFrame", "Solve the perpendicular (zero-twisting) frame at a specified curve parameter.", "Curve", "Analysis") {  }

        protected override void RegisterInputParams(GH_InputParamManager pManager)
        {
            pManager.AddCurveParameter("Curve", "C", "Curve to evaluate", GH_ParamAccess.item);
            pManager.AddNumberParameter("Parameter", "t", "Parameter on curve domain to evaluate", GH_ParamAccess.item);
        }

        protected override void RegisterOutputParams(GH_OutputParamManager pManager)
        {
            pManager.AddPlaneParameter("Frame", "F", "Perpendicular curve frame at {t}", GH_ParamAccess.item);
        }

        protected override void SolveInstance(IGH_DataAccess iData)
        {
            GH_Curve ghCrv = null;
            GH_Number ghParam = null;
            if (!iData.GetData(0, ref ghCrv)) { return; }
            if (!iData.GetData(1, ref ghParam)) { return; }

            // An invalid number stops the solution here with no output.
            if (!ghParam.IsValid) { return; }

            var crv = ghCrv.Value;
            var dom = crv.Domain;
            double param = ghParam.Value;

            // The 1e-12 tolerance widens the domain for the warning and also decides below which
            // parameters count as the curve start. Out-of-domain parameters are still evaluated
            // after the warning is raised.
            var eps = 1.0E-12;
            if (param < (dom.Min-eps) || param > (dom.Max+eps))
            { 
                this.AddRuntimeMessage(GH_RuntimeMessageLevel.Warning, "Parameter is not within curve domain, results may be unexpected"); 
            }

            // Compute frame
            double[] ts = new double[2];

            if (param <= (dom.Min+eps))
            {
                ts[0] = param;
                ts[1] = 0.5 * (dom.Min + dom.Max);
            }
            else
            {
                ts[0] = dom.Min;
                ts[1] = param;
            }
            
            var temp = crv.GetPerpendicularFrames(ts);
            if (temp == null || temp.Length == 0) 
            {
                this.AddRuntimeMessage(GH_RuntimeMessageLevel.Error, "Perpendicular frame could not be solved");
                return; 
            }
            
            // The same test as above picks the entry whose parameter equals param.
            if (param <= (dom.Min+eps))
                iData.SetData(0, temp[0]);
            else
                iData.SetData(0, temp[1]);
        }

        // Exposure &icon override
        public override GH_Exposure Exposure {  get { return GH_Exposure.tertiary | GH_Exposure.obscure; } }
        protected override System.Drawing.Bitmap Icon { get {  return My.Resources.Resources.CurvePerpendicularFrame_24x24; } }
        public override Guid ComponentGuid { get { return new Guid("{69F3E5EE-4770-44b3-8851-AE10AE555398}"); } }
    }
}
