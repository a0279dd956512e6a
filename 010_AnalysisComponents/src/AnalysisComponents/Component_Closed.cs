/*
 * Grasshopper components that report whether a curve is closed, plus an upgrade mapping from the
 * obsolete single-output version to the newer version that also reports periodicity. The obsolete
 * class stays in the assembly with hidden exposure, and its GUID is the one
 * Upgrade_ClosedComponent matches. When the upgrade runs, the old component is swapped for the
 * component whose GUID equals UpgradeTo, and a Periodic boolean output is then registered on the
 * swapped-in component before it is returned.
 */
using System;

using System.Windows.Forms;
using System.Drawing;

using Grasshopper.Kernel;

using Rhino.Geometry;

using CurveComponents.Properties;

namespace AnalysisComponents
{
    [Obsolete]
    public class Component_Closed_OBSOLETE : GH_Component
    {
        public Component_Closed_OBSOLETE()
            : base("Closed [OBSOLETE]", "Cls", "This component is OBSOLETE. It has been replaced with a new version.", "Curve", "Analysis")
        {
        }

        public override GH_Exposure Exposure
        {
            // Hidden exposure keeps the component off the toolbar, while documents that already
            // contain it can still create it from its GUID.
            get { return GH_Exposure.hidden; }
        }

        protected override void RegisterInputParams(GH_InputParamManager pManager)
        {
            pManager.AddCurveParameter("Curve", "C", "Curve to test", GH_ParamAccess.item);
        }

        protected override void RegisterOutputParams(GH_OutputParamManager pManager)
        {
            pManager.AddBooleanParameter("Closed", "C", "The curve close flag", GH_ParamAccess.item);
        }

        protected override void SolveInstance(IGH_DataAccess DA)
        {
            Curve crv = null;
            if (!DA.GetData(0, ref crv))
                return;
            // An invalid curve produces no output, so the Closed output stays empty for that item
            // instead of reporting false.
            if (crv.IsValid)
                DA.SetData(0, crv.IsClosed);
        }

        public override Guid ComponentGuid
        {
            // Equals UpgradeFrom in Upgrade_ClosedComponent; changing either value breaks the link
            // between the two.
            get { return new Guid("{F2030FA9-DB3F-437e-9B50-5607DB6DAF87}"); }
        }
        protected override Bitmap Icon
        {
            get
            {
                return Resources.CurveClosed_24x24;
            }
        }
    }

    public class Component_Closed : GH_Component
    {
        public Component_Closed()
            : base("Closed", "Cls", "Test if a curve is closed or periodic.", "Curve", "Analysis")
        {
        }

        protected override void RegisterInputParams(GH_InputParamManager pManager)
        {
            pManager.AddCurveParameter("Curve", "C", "Curve to evaluate", GH_ParamAccess.item);
        }

        protected override void RegisterOutputParams(GH_OutputParamManager pManager)
        {
            pManager.AddBooleanParameter("Closed", "C", "True if curve is closed or periodic", GH_ParamAccess.item);
            pManager.AddBooleanParameter("Periodic", "P", "True if curve is periodic", GH_ParamAccess.item);
        }

        protected override void SolveInstance(IGH_DataAccess DA)
        {
            Curve crv = null;
            if (!DA.GetData(0, ref crv))
                return;

            // Unlike the obsolete version there is no IsValid check, so the flags are reported for
            // every curve that arrives.
            DA.SetData(0, crv.IsClosed);
            DA.SetData(1, crv.IsPeriodic);
        }

        public override GH_Exposure Exposure
        {
            get { return GH_Exposure.secondary | GH_Exposure.obscure; }
        }
        public override Guid ComponentGuid
        {
            // Equals UpgradeTo in Upgrade_ClosedComponent, which is how the upgrade finds this
            // component.
            get { return new Guid("{323F3245-AF49-4489-8677-7A2C73664077}"); }
        }
        protected override Bitmap Icon
        {
            get
            {
                return Resources.CurveClosed_24x24;
            }
        }
    }

    public class Upgrade_ClosedComponent : IGH_UpgradeObject
    {
        /// <summary>
        /// UpgradeFrom is the obsolete component's GUID and UpgradeTo is Component_Closed's GUID.
        /// </summary>
        public Guid UpgradeFrom { get { return new Guid("{F2030FA9-DB3F-437e-9B50-5607DB6DAF87}"); } }
        public Guid UpgradeTo { get { return new Guid("{323F3245-AF49-4489-8677-7A2C73664077}"); } }
        public DateTime Version { get { return new DateTime(2011, 12, 7, 16, 15, 0); } }

        public IGH_DocumentObject Upgrade(IGH_DocumentObject target, GH_Document document)
        {
            IGH_Component old_component = target as IGH_Component;
            // Targets that are not components are returned as null with nothing changed.
            if (old_component == null)
                return null;

            IGH_Component new_component = GH_UpgradeUtil.SwapComponents(old_component, UpgradeTo);

            // The new output copies the name, nickname and description of Component_Closed's
            // second output, so it lines up with index 1 used in its SolveInstance.
            Grasshopper.Kernel.Parameters.Param_Boolean periodic_flag = new Grasshopper.Kernel.Parameters.Param_Boolean();
            periodic_flag.Name = "Periodic";
            periodic_flag.NickName = "P";
            periodic_flag.Description = "True if curve is periodic";

            new_component.Params.RegisterOutputParam(periodic_flag);

            return new_component;
        }
    }
}
