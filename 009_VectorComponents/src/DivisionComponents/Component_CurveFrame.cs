/*
 * A Grasshopper component that evaluates a curve at one parameter and outputs a plane there.
 * SolveInstance reads the curve and the parameter and stops with no output when either is missing
 * or the parameter is not a valid double. Otherwise it asks the curve for its own frame, and when
 * that call fails it builds a plane from the tangent instead.
 */
using System;

using Grasshopper.Kernel;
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
    public class Component_CurveFrame : GH_Component
    {
        public Component_CurveFrame(): base("Curve Frame", "Frame", "Get the curvature frame of a curve at a specified parameter.", "Curve", "Analysis") {  }

        protected override void RegisterInputParams(GH_InputParamManager pManager)
        {
            pManager.AddCurveParameter("Curve", "C", "Curve to evaluate", GH_ParamAccess.item);
            pManager.AddNumberParameter("Parameter", "t", "Parameter on curve domain to evaluate", GH_ParamAccess.item);
        }

        protected override void RegisterOutputParams(GH_OutputParamManager pManager)
        {
            pManager.AddPlaneParameter("Frame", "F", "Curve frame at {t}", GH_ParamAccess.item);
        }

        protected override void SolveInstance(IGH_DataAccess iData)
        {
            Curve crv = null;
            double t = Double.NaN;
            Plane frame;

            if (!iData.GetData(0, ref crv)) { return; }
            if (!iData.GetData(1, ref t)) { return; }

            // NaN and Rhino's unset value are both rejected here, which leaves the output empty.
            if (!RhinoMath.IsValidDouble(t)) { return; }

            if (crv.FrameAt(t, out frame))
            {
                iData.SetData(0, frame);
            }
            else
            {
                Plane pla;
                var tangent = crv.TangentAt(t);
                // In the fallback, the second plane direction comes from crossing the tangent with
                // world Z. When the tangent is parallel to Z (IsParallelTo returns 1 or -1), that
                // cross product would be zero, so world X is used instead.
                var temp = new Vector3d(0.0, 0.0, 1.0);
                if (tangent.IsParallelTo(temp) != 0)
                    temp = new Vector3d(1.0, 0.0, 0.0);

                temp = Vector3d.CrossProduct(tangent, temp);
                temp.Unitize();

                // The tangent becomes the plane's X axis. The unitized cross product only serves
                // as the second direction that fixes the plane's orientation.
                pla = new Plane(crv.PointAt(t), tangent, temp);

                iData.SetData(0, pla);
            }
        }

        // Exposure &icon override
        public override GH_Exposure Exposure { get { return GH_Exposure.tertiary | GH_Exposure.obscure; } }
        protected override System.Drawing.Bitmap Icon { get { return My.Resources.Resources.CurveFrame_24x24; } }
        public override Guid ComponentGuid { get { return new Guid("{6B2A5853-07AA-4329-BA84-0A5D46B51DBD}"); } }
        
    }
}
