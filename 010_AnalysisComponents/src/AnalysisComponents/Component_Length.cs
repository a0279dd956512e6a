/*
 * Grasshopper components that measure curves: full length, length over a parameter interval,
 * lengths on either side of a parameter, reading and reassigning the parameter domain, and the
 * shortest and longest smooth segments. Each reads its inputs and returns early when a required
 * one is missing. Length results are checked with RhinoMath.IsValidDouble, and a failed
 * measurement adds a warning and leaves that output empty instead of passing an invalid number
 * downstream. The segment search also reads the angle tolerance of the active Rhino document, so
 * its result depends on that document as well as its inputs.
 */
using System;
using System.Collections.Generic;

using System.Windows.Forms;
using System.Drawing;

using Grasshopper.Kernel;

using Rhino.Geometry;

using CurveComponents.Properties;

namespace AnalysisComponents
{
    public class Component_Length : GH_Component
    {
        public Component_Length()
            : base("Length", "Len", "Measure the length of a curve.", "Curve", "Analysis")
        {
        }

        protected override void RegisterInputParams(GH_InputParamManager pManager)
        {
            pManager.AddCurveParameter("Curve", "C", "Curve to measure", GH_ParamAccess.item);
        }

        protected override void RegisterOutputParams(GH_OutputParamManager pManager)
        {
            pManager.AddNumberParameter("Length", "L", "Curve length", GH_ParamAccess.item);
        }

        protected override void SolveInstance(IGH_DataAccess DA)
        {
            Curve crv = null;
            if (!DA.GetData(0, ref crv))
                return;

            double length = crv.GetLength();
            // An invalid length leaves the output empty for that item and attaches a warning to
            // the component.
            if (Rhino.RhinoMath.IsValidDouble(length))
                DA.SetData(0, length);
            else
                AddRuntimeMessage(GH_RuntimeMessageLevel.Warning, "Length calculation failed on curve geometry");
        }

        public override GH_Exposure Exposure
        {
            get { return GH_Exposure.quarternary; }
        }
        public override Guid ComponentGuid
        {
            get { return new Guid("{C75B62FA-0A33-4da7-A5BD-03FD0068FD93}"); }
        }
        protected override Bitmap Icon
        {
            get
            {
                return Resources.CurveLength_24x24;
            }
        }
    }

    public class Component_LengthDomain : GH_Component
    {
        public Component_LengthDomain()
            : base("Length Domain", "LenD", "Measure the length of a curve subdomain.", "Curve", "Analysis")
        {
        }

        protected override void RegisterInputParams(GH_InputParamManager pManager)
        {
            pManager.AddCurveParameter("Curve", "C", "Curve to measure", GH_ParamAccess.item);
            pManager.AddIntervalParameter("Domain", "D", "Subdomain of curve to measure", GH_ParamAccess.item);
        }

        protected override void RegisterOutputParams(GH_OutputParamManager pManager)
        {
            pManager.AddNumberParameter("Length", "L", "Curve length on sub domain", GH_ParamAccess.item);
        }

        protected override void SolveInstance(IGH_DataAccess DA)
        {
            Curve crv = null;
            Interval domain = Interval.Unset;

            if (!DA.GetData(0, ref crv)) return;
            if (!DA.GetData(1, ref domain)) return;

            // A zero-width interval such as [2,2] is answered with 0 without measuring.
            if (domain.IsSingleton)
            {
                DA.SetData(0, 0.0);
                return;
            }

            // A reversed domain is measured in increasing form and reported negated: for example
            // [5,2] becomes [2,5], and a length of 3 on that stretch is output as -3.
            bool decreasing = domain.IsDecreasing;
            if (decreasing)
                domain.MakeIncreasing();

            double length = crv.GetLength(domain);
            if (Rhino.RhinoMath.IsValidDouble(length))
            {
                if (decreasing)
                    DA.SetData(0, -length);
                else
                    DA.SetData(0, length);
            }
            else { AddRuntimeMessage(GH_RuntimeMessageLevel.Warning, "Length calculation failed on curve subdomain"); }
        }

        public override GH_Exposure Exposure
        {
            get { return GH_Exposure.quarternary | GH_Exposure.obscure; }
        }
        public override Guid ComponentGuid
        {
            get { return new Guid("{188EDD02-14A9-4828-A521-34995B0D1E4A}"); }
        }
        protected override Bitmap Icon
        {
            get
            {
                return Resources.CurveLengthDomain_24x24;
            }
        }
    }

    public class Component_LengthParameter : GH_Component
    {
        public Component_LengthParameter()
            : base("Length Parameter", "LenP", "Measure the length of a curve to and from a parameter.", "Curve", "Analysis")
        {
        }

        protected override void RegisterInputParams(GH_InputParamManager pManager)
        {
            pManager.AddCurveParameter("Curve", "C", "Curve to measure", GH_ParamAccess.item);
            pManager.AddNumberParameter("Parameter", "P", "Parameter along curve", GH_ParamAccess.item);
        }

        protected override void RegisterOutputParams(GH_OutputParamManager pManager)
        {
            pManager.AddNumberParameter("Length", "L-", "Curve length from start to parameter", GH_ParamAccess.item);
            pManager.AddNumberParameter("Length", "L+", "Curve length from parameter to end", GH_ParamAccess.item);
        }

        protected override void SolveInstance(IGH_DataAccess DA)
        {
            Curve crv = null;
            double t = 0.0;

            // get inputs
            if (!DA.GetData(0, ref crv)) return;
            if (!DA.GetData(1, ref t)) return;

            // setup domain
            Interval negDomain = new Interval(crv.Domain.Min, t);
            Interval posDomain = new Interval(t, crv.Domain.Max);
            negDomain.MakeIncreasing();
            posDomain.MakeIncreasing();

            // get length
            double negLength = crv.GetLength(negDomain);
            double posLength = crv.GetLength(posDomain);

            // set results
            if (Rhino.RhinoMath.IsValidDouble(negLength))
            { DA.SetData(0, negLength); }
            else { AddRuntimeMessage(GH_RuntimeMessageLevel.Warning, "Length calculation failed from start to parameter"); }
            if (Rhino.RhinoMath.IsValidDouble(posLength))
            { DA.SetData(1, posLength); }
            else { AddRuntimeMessage(GH_RuntimeMessageLevel.Warning, "Length calculation failed from parameter to end"); }
        }

        public override GH_Exposure Exposure
        {
            get { return GH_Exposure.quarternary | GH_Exposure.obscure; }
        }
        public override Guid ComponentGuid
        {
            get { return new Guid("{A1C16251-74F0-400f-9E7C-5E379D739963}"); }
        }
        protected override Bitmap Icon
        {
            get
            {
                return Resources.CurveLengthParameter_24x24;
            }
        }
    }

    public class Component_CurveDomain : GH_Component
    {
        /// <summary>
        /// ComponentGuid returns this value; being public and static, it can be read without
        /// creating the component.
        /// </summary>
        public readonly static Guid _id = new Guid("{CCFD6BA8-ECB1-44DF-A47E-08126A653C51}");

        public Component_CurveDomain()
            : base("Curve Domain", "CrvDom", "Measure and set the curve domain", "Curve", "Analysis")
        {
        }

        protected override void RegisterInputParams(GH_InputParamManager pManager)
        {
            pManager.AddCurveParameter("Curve", "C", "Curve to measure/modify", GH_ParamAccess.item);
            pManager.AddIntervalParameter("Domain", "D", "Optional domain, if omitted the curve will not be modified.", GH_ParamAccess.item);
            // When the domain input is left empty, dom_goo stays null and the curve passes through
            // unchanged.
            pManager[1].Optional = true;
        }

        protected override void RegisterOutputParams(GH_OutputParamManager pManager)
        {
            pManager.AddCurveParameter("Curve", "C", "Curve with new domain.", GH_ParamAccess.item);
            pManager.AddIntervalParameter("Domain", "D", "Domain of original curve.", GH_ParamAccess.item);
        }

        protected override void SolveInstance(IGH_DataAccess DA)
        {
            // Reading goo wrappers lets the unchanged case pass the received curve wrapper
            // straight back out without copying.
            Grasshopper.Kernel.Types.GH_Curve crv_goo=null;
            Grasshopper.Kernel.Types.GH_Interval dom_goo=null;

            if (!DA.GetData(0, ref crv_goo)) return;
            // A wrapper that holds no curve ends the solve with no outputs set.
            if (crv_goo.Value == null) return;

            DA.GetData(1, ref dom_goo);
            // Interval equality compares both ends, so a requested domain equal to the current one
            // skips the duplicate.
            if (dom_goo == null || crv_goo.Value.Domain == dom_goo.Value)
            {
                DA.SetData(0, crv_goo);
                DA.SetData(1, crv_goo.Value.Domain);
                return;
            }

            // The domain is set on a duplicate, so the curve object received from upstream keeps
            // its own domain.
            var crv = crv_goo.Value.DuplicateCurve();
            crv.Domain = dom_goo.Value;
            DA.SetData(0, new Grasshopper.Kernel.Types.GH_Curve(crv));
            // The domain output always reports the original curve's domain, not the newly assigned
            // one.
            DA.SetData(1, crv_goo.Value.Domain);
        }

        public override Guid ComponentGuid
        {
            get
            {
                return _id;
            }
        }

        public override GH_Exposure Exposure
        {
            get
            {
                return GH_Exposure.quarternary | GH_Exposure.obscure;
            }
        }

        protected override Bitmap Icon
        {
            get
            {
                return Resources.CurveDomain_24x24;
            }
        }
    }

    public class Component_CurveSegmentLengths : GH_Component
    {
        public Component_CurveSegmentLengths()
            : base("Segment Lengths", "LenSeg", "Finds the shortest and longest segments of a curve.", "Curve", "Analysis")
        {
        }

        protected override void RegisterInputParams(GH_InputParamManager pManager)
        {
            pManager.AddCurveParameter("Curve", "C", "Curve to measure", GH_ParamAccess.item);
        }

        protected override void RegisterOutputParams(GH_OutputParamManager pManager)
        {
            pManager.AddNumberParameter("Shortest Length", "Sl", "Length of shortest segment", GH_ParamAccess.item);
            pManager.AddIntervalParameter("Shortest Domain", "Sd", "Curve domain of shortest segment", GH_ParamAccess.item);
            pManager.AddNumberParameter("Longest Length", "Ll", "Length of longest segment", GH_ParamAccess.item);
            pManager.AddIntervalParameter("Longest Domain", "Ld", "Curve domain of longest segment", GH_ParamAccess.item);
        }

        protected override void SolveInstance(IGH_DataAccess DA)
        {
            Curve curve = null;
            if (!DA.GetData(0, ref curve)) return;

            // The search looks for first-derivative breaks; each break found is then kept only if
            // it passes the angle test in the loop below.
            Rhino.Geometry.Continuity type = Continuity.C1_locus_continuous;
            double t1 = curve.Domain.Min;
            double t2 = curve.Domain.Max;
            double t = t1;

            // The angle tolerance in radians comes from the active Rhino document, so the same
            // curve can split differently in another document.
            double tolerance = Rhino.RhinoDoc.ActiveDoc.ModelAngleToleranceRadians;

            List<double> parameters = new List<double>();
            // IsParallelTo returns 1 only for vectors pointing the same way, so a closed curve
            // whose start and end tangents agree leaves its seam parameters out of the list.
            if (curve.IsClosed)
            {
                Vector3d tanStart = curve.TangentAt(t1);
                Vector3d tanEnd = curve.TangentAt(t2);
                if (tanStart.IsParallelTo(tanEnd, tolerance) != 1)
                {
                    parameters.Add(t1);
                    parameters.Add(t2);
                }
            }
            else
            {
                parameters.Add(t1);
                parameters.Add(t2);
            }

            // t1 is moved to each break found so the next search starts there; the loop stops when
            // no break remains or the one found lies within the fixed small distance of t2.
            while (curve.GetNextDiscontinuity(type, t1, t2, out t) && !(Math.Abs(t2 - t) < 1.490116119385e-08))
            {
                t1 = t;

                // Derivatives taken from below and above t give the tangent on each side; only a
                // corner whose sides are not parallel within the tolerance becomes a split point.
                Vector3d r1 = curve.DerivativeAt(t, 1, Rhino.Geometry.CurveEvaluationSide.Below)[1];
                Vector3d r2 = curve.DerivativeAt(t, 1, Rhino.Geometry.CurveEvaluationSide.Above)[1];

                if (r1.IsParallelTo(r2, tolerance) != 1)
                    parameters.Add(t);
            }

            // Sorting is needed because the domain end t2 is added before any interior breaks.
            parameters.Sort();

            // These start values survive only when no segment with nonzero width was measured; the
            // checks at the end then leave all four outputs empty. A smooth closed curve with no
            // corners reaches that case, because its list holds fewer than two parameters.
            double shortest = double.MaxValue;
            double longest = Double.MinValue;
            Interval shortest_domain = Interval.Unset;
            Interval longest_domain = Interval.Unset;

            for (int i = 0; i < parameters.Count - 1; i++)
            {
                Interval domain = new Interval(parameters[i], parameters[i + 1]);
                // Repeated parameters form zero-width intervals, which are skipped.
                if (domain.IsSingleton)
                    continue;

                double L = curve.GetLength(domain);
                // Strict comparisons keep the first segment on ties: lengths 3, 1, 1, 4 give the
                // second segment as shortest and the fourth as longest.
                if (L < shortest)
                {
                    shortest = L;
                    shortest_domain = domain;
                }
                if (L > longest)
                {
                    longest = L;
                    longest_domain = domain;
                }
            }

            if (shortest != double.MaxValue)
            {
                DA.SetData(0, shortest);
                DA.SetData(1, shortest_domain);
            }
            if (longest != double.MinValue)
            {
                DA.SetData(2, longest);
                DA.SetData(3, longest_domain);
            }
        }

        public override GH_Exposure Exposure
        {
            get
            {
                return GH_Exposure.quarternary | GH_Exposure.obscure;
            }
        }

        public override Guid ComponentGuid
        {
            get { return new Guid("{F88A6CD9-1035-4361-B896-4F2DFE79272D}"); }
        }
        protected override Bitmap Icon
        {
            get
            {
                return Resources.CurveSegmentLength_24x24;
            }
        }
    }
}
