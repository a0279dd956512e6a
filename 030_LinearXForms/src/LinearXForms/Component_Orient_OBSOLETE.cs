/*
 * Builds the earlier form of the Orient component, which maps geometry from plane A to plane B
 * without a transform output. Unlike Component_Orient, geometry is required and the Final plane
 * has no default, so a missing value on either stops the solve. The mapping is the product of two
 * change-of-basis matrices, each pairing one input plane with WorldXY, and is applied to a copy of
 * the geometry.
 */
using System;

using Grasshopper.Kernel;
using Rhino.Geometry;

using GH_IO.Serialization;

namespace LinearXForms
{
    public class Component_Orient_OBSOLETE : GH_Component
    {
        public Component_Orient_OBSOLETE() : base("Orient", "Orient", "Orient an object. Orientation is sometimes called a 'ChangeBasis tranformation'. It allows for remapping of geometry from one axis-system to another.", "Transform", "Euclidean") { }

        protected override void RegisterInputParams(GH_Component.GH_InputParamManager pManager)
        {
            pManager.AddGeometryParameter("Geometry", "G", "Base geometry", GH_ParamAccess.item);
            pManager.AddPlaneParameter("Initial", "A", "Reference plane", GH_ParamAccess.item, Plane.WorldXY);
            // With no default given here, B must be supplied for the GetData call below to
            // succeed.
            pManager.AddPlaneParameter("Final", "B", "Target plane", GH_ParamAccess.item);
        }

        protected override void RegisterOutputParams(GH_Component.GH_OutputParamManager pManager)
        {
            pManager.AddGeometryParameter("Geometry", "G", "Reoriented geometry", GH_ParamAccess.item);
        }

        protected override void SolveInstance(IGH_DataAccess DA)
        {
            Grasshopper.Kernel.Types.IGH_GeometricGoo geom = null;
            Plane planeA = Plane.Unset;
            Plane planeB = Plane.Unset;
            // Geometry is read with a checked GetData here, so the solve ends with no output when
            // none arrives.
            if (!DA.GetData(0, ref geom)) return;
            if (!DA.GetData(1, ref planeA)) return;
            if (!DA.GetData(2, ref planeB)) return;


            // total validation...
            if (!planeA.IsValid) return;
            if (!planeB.IsValid) return;


            // nothing to do here
            if (planeA == planeB)
            {
                // Equal planes send the input geometry on as received rather than a copy.
                DA.SetData(0, geom);
                return;
            }

            Transform changeBasisLocal = Transform.ChangeBasis(Plane.WorldXY, planeA);
            Transform changeBasisTarget = Transform.ChangeBasis(planeB, Plane.WorldXY);
            // In a Rhino matrix product the right operand acts first, so changeBasisLocal is
            // applied before changeBasisTarget, and swapping the factors gives a different map.
            Transform orient = changeBasisTarget * changeBasisLocal;

            var g = geom.DuplicateGeometry();
            g = g.Transform(orient);
            DA.SetData(0, g);
        }


        public override GH_Exposure Exposure
        {
            // Hidden exposure keeps the component off the toolbar while its Guid below still
            // resolves for documents that contain it.
            get { return GH_Exposure.hidden; }
        }
        public override Guid ComponentGuid
        {
            get { return new Guid("{A35811BC-1034-4491-ACB8-608A8CFA27B1}"); }
        }
        protected override System.Drawing.Bitmap Icon
        {
            get { return XformComponents.Properties.Resources.Orient_24x24; }
        }
    }
}
