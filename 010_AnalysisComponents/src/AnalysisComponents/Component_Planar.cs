/*
 * Grasshopper component that tests whether a curve is planar within the document tolerance. A
 * planar curve yields true, its plane and zero deviation. Otherwise the curve is converted to
 * NURBS and sampled, and a best-fit plane and its deviation are reported with false. If the
 * conversion fails, an error is added and the outputs are false, the curve frame at the domain
 * start and NaN.
 */
using System;

using System.Windows.Forms;
using System.Drawing;

using Grasshopper.Kernel;

using Rhino.Geometry;

using CurveComponents.Properties;

namespace AnalysisComponents
{
    public class Component_Planar : GH_Component
    {
        public Component_Planar()
            : base("Planar", "Planar", "Test a curve for planarity.", "Curve", "Analysis")
        {
        }

        protected override void RegisterInputParams(GH_InputParamManager pManager)
        {
            pManager.AddCurveParameter("Curve", "C", "Curve to evaluate", GH_ParamAccess.item);
        }

        protected override void RegisterOutputParams(GH_OutputParamManager pManager)
        {
            pManager.AddBooleanParameter("Planar", "p", "Planarity of curve", GH_ParamAccess.item);
            pManager.AddPlaneParameter("Plane", "P", "Curve plane", GH_ParamAccess.item);
            pManager.AddNumberParameter("Deviation", "D", "Deviation from curve plane", GH_ParamAccess.item);
        }

        protected override void SolveInstance(IGH_DataAccess DA)
        {
            Curve crv = null;
            if (!DA.GetData(0, ref crv))
                return;

            Plane plane;
            // TryGetPlane succeeding ends the solve here, so the sampling below runs only for
            // non-planar curves.
            if (crv.TryGetPlane(out plane, DocumentTolerance()))
            {
                DA.SetData(0, true);
                DA.SetData(1, plane);
                DA.SetData(2, 0.0);
                return;
            }

            NurbsCurve nurbs = crv.ToNurbsCurve();
            if (nurbs == null)
            {
                AddRuntimeMessage(GH_RuntimeMessageLevel.Error, "Curve could not be converted");
                // Evaluating the frame still gives the Plane output a value when the conversion
                // fails.
                crv.FrameAt(crv.Domain.Min, out plane);
                DA.SetData(0, false);
                DA.SetData(1, plane);
                DA.SetData(2, double.NaN);
                return;
            }

            Rhino.Collections.Point3dList pts = new Rhino.Collections.Point3dList();
            double max = nurbs.Domain.Max;
            // The step is 0.2% of the domain length, about 500 samples: domain [0,10] gives a step
            // of 0.02. The loop stops before max, so the end point itself is not sampled.
            double t = (0.002 * nurbs.Domain.Length);
            for (double pt = nurbs.Domain.Min; pt < max; pt += t)
                pts.Add(nurbs.PointAt(pt));
            double dev = 0.0;
            Plane.FitPlaneToPoints(pts, out plane, out dev);
            // Fitted plane and deviation are reported alongside false, so downstream code can see
            // how far the curve is from planar.
            DA.SetData(0, false);
            DA.SetData(1, plane);
            DA.SetData(2, dev);
        }

        public override GH_Exposure Exposure
        {
            get { return GH_Exposure.secondary | GH_Exposure.obscure; }
        }
        public override Guid ComponentGuid
        {
            get { return new Guid("{5816EC9C-F170-4c59-AC44-364401FF84CD}"); }
        }
        protected override Bitmap Icon
        {
            get
            {
                return Resources.CurvePlanarity_24x24;
            }
        }
    }
}
