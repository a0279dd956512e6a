/*
 * Builds a Grasshopper component that maps geometry from a source box into a target box. It scales
 * the geometry about the source center along the source plane's axes, then reorients that centered
 * plane onto the target's centered plane. SolveInstance checks both boxes and bundles the two
 * steps in one GH_Transform. That transform is sent to the output and applied to a copy of the
 * optional geometry, and it is written even when no geometry is connected.
 */
using System;

using Grasshopper.Kernel;
using Rhino.Geometry;

using GH_IO.Serialization;

namespace LinearXForms
{
    public class Component_BoxMapping : GH_Component
    {
        public Component_BoxMapping() : base("Box Mapping", "BoxMap", "Transform geometry from one box into another.", "Transform", "Affine") { }

        protected override void RegisterInputParams(GH_Component.GH_InputParamManager pManager)
        {
            pManager.AddGeometryParameter("Geometry", "G", "Base geometry", GH_ParamAccess.item);
            pManager.AddBoxParameter("Source", "S", "Box to map from", GH_ParamAccess.item);
            pManager.AddBoxParameter("Target", "T", "Box to map into", GH_ParamAccess.item);

            // Geometry is optional so the component can output only the transform, which is why
            // the GetData call for input 0 below is not checked.
            pManager[0].Optional = true;
        }

        protected override void RegisterOutputParams(GH_Component.GH_OutputParamManager pManager)
        {
            pManager.AddGeometryParameter("Geometry", "G", "Mapped geometry", GH_ParamAccess.item);
            pManager.AddTransformParameter("Transform", "X", "Transformation data", GH_ParamAccess.item);
        }

        protected override void SolveInstance(IGH_DataAccess DA)
        {
            Grasshopper.Kernel.Types.IGH_GeometricGoo geom = null;
            DA.GetData(0, ref geom);

            var srcBox = Box.Unset;
            var tgtBox = Box.Unset;
            // Missing boxes end the solve silently. So do invalid boxes in the checks that follow.
            if (!DA.GetData(1, ref srcBox)) return;
            if (!DA.GetData(2, ref tgtBox)) return;

            // total validation...
            if (!srcBox.IsValid) return;
            if (!tgtBox.IsValid) return;
            // A zero volume means a side of zero length, which would make one of the ratios below
            // divide by zero. Unlike the invalid cases, this one reports an error.
            if (srcBox.Volume == 0) { AddRuntimeMessage(GH_RuntimeMessageLevel.Error, "Source box cannot be degenerate"); return; }

            // anchor both boxes at their respective centers
            Plane srcPlane = srcBox.Plane;
            Plane tgtPlane = tgtBox.Plane;
            // Moving both origins to the box centers makes the scale fixed about the source center
            // and makes the orientation carry center onto center.
            srcPlane.Origin = srcBox.Center;
            tgtPlane.Origin = tgtBox.Center;

            // Per-axis ratios of target size to source size; a 2×4×1 source and a 6×2×3 target
            // give fx = 3, fy = 0.5 and fz = 3.
            double fx = tgtBox.X.Length / srcBox.X.Length;
            double fy = tgtBox.Y.Length / srcBox.Y.Length;
            double fz = tgtBox.Z.Length / srcBox.Z.Length;

            var sTform = new Grasshopper.Kernel.Types.Transforms.Scale(srcPlane, fx, fy, fz);
            var oTform = new Grasshopper.Kernel.Types.Transforms.Orientation(srcPlane, tgtPlane);

            var tForm = new Grasshopper.Kernel.Types.GH_Transform();
            // Scale is added before orientation, so the geometry is resized while still in the
            // source frame and then carried to the target frame.
            tForm.CompoundTransforms.Add(sTform);
            tForm.CompoundTransforms.Add(oTform);
            // Clears any cached value so Value is rebuilt from the compound list just filled.
            tForm.ClearCaches();


            DA.SetData(1, tForm);
            if (geom == null) return;

            var g = geom.DuplicateGeometry();
            g = g.Transform(tForm.Value);

            DA.SetData(0, g);
        }


        public override GH_Exposure Exposure
        {
            get { return GH_Exposure.secondary | GH_Exposure.obscure; }
        }
        public override Guid ComponentGuid
        {
            // Grasshopper identifies this component in saved files by this Guid, so changing it
            // breaks loading of existing documents.
            get { return new Guid("{8465BCCE-9E0A-4CF4-BBDA-1A7CE5681E10}"); }
        }
        protected override System.Drawing.Bitmap Icon
        {
            get { return XformComponents.Properties.Resources.BoxMapping_24x24; }
        }
    }
}
