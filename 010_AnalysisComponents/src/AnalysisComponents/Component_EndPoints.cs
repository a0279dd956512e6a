/*
 * Grasshopper component that reads one curve and outputs its start and end points, listed in the
 * primary section of the Curve Analysis panel. Both points come straight from the curve's
 * PointAtStart and PointAtEnd properties.
 */
using System;

using System.Windows.Forms;
using System.Drawing;

using Grasshopper.Kernel;

using Rhino.Geometry;

using CurveComponents.Properties;

namespace AnalysisComponents
{
    public class Component_EndPoints : GH_Component
    {
        public Component_EndPoints()
            : base("End Points", "End", "Extract the end points of a curve.", "Curve", "Analysis")
        {
        }

        protected override void RegisterInputParams(GH_InputParamManager pManager)
        {
            pManager.AddCurveParameter("Curve", "C", "Curve to evaluate", GH_ParamAccess.item);
        }

        protected override void RegisterOutputParams(GH_OutputParamManager pManager)
        {
            pManager.AddPointParameter("Start", "S", "Curve start point", GH_ParamAccess.item);
            pManager.AddPointParameter("End", "E", "Curve end point", GH_ParamAccess.item);
        }

        protected override void SolveInstance(IGH_DataAccess DA)
        {
            Curve crv = null;
            // With no curve the method returns before setting either output, so both stay empty
            // for that item.
            if (!DA.GetData(0, ref crv))
                return;

            // For a closed curve the start and end points coincide.
            DA.SetData(0, crv.PointAtStart);
            DA.SetData(1, crv.PointAtEnd);
        }

        public override GH_Exposure Exposure
        {
            get { return GH_Exposure.primary; }
        }
        public override Guid ComponentGuid
        {
            get { return new Guid("{11BBD48B-BB0A-4f1b-8167-FA297590390D}"); }
        }
        protected override Bitmap Icon
        {
            get
            {
                return Resources.CurveEnds_24x24;
            }
        }
    }
}
