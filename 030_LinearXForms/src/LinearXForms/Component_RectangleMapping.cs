/*
 * Builds a Grasshopper component that maps geometry from a source rectangle into a target
 * rectangle. It scales the geometry about the source center along the source plane's X and Y axes,
 * then reorients the source's centered plane onto the target's. The two steps are bundled in one
 * GH_Transform, which is always written to the transform output once both rectangles pass their
 * checks. The same transform is then applied to a copy of the optional geometry.
 */
using System;

using Grasshopper.Kernel;
using Rhino.Geometry;

using GH_IO.Serialization;

namespace LinearXForms
{
    public class Component_RectangleMapping : GH_Component
    {
        public Component_RectangleMapping() : base("Rectangle Mapping", "RecMap", "Transform geometry from one rectangle into another.", "Transform", "Affine") { }

        protected override void RegisterInputParams(GH_Component.GH_InputParamManager pManager)
        {
            pManager.AddGeometryParameter("Geometry", "G", "Base geometry", GH_ParamAccess.item);
            pManager.AddRectangleParameter("Source", "S", "Rectangle to map from", GH_ParamAccess.item);
            pManager.AddRectangleParameter("Target", "T", "Rectangle to map into", GH_ParamAccess.item);

            // Optional geometry lets the component output only the transform, so the GetData call
            // for input 0 below is left unchecked.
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

            var srcRec = Rectangle3d.Unset;
            var tgtRec = Rectangle3d.Unset;
            if (!DA.GetData(1, ref srcRec)) return;
            if (!DA.GetData(2, ref tgtRec)) return;

            // total validation...
            if (!srcRec.IsValid) return;
            if (!tgtRec.IsValid) return;
            // A zero area means a side of zero length, which would make one of the ratios below
            // divide by zero. Unlike invalid rectangles, this case reports an error.
            if (srcRec.Area == 0) { AddRuntimeMessage(GH_RuntimeMessageLevel.Error, "Source rectangle cannot be degenerate"); return; }

            // anchor both rectangles at their respective centers
            Plane srcPlane = srcRec.Plane;
            Plane tgtPlane = tgtRec.Plane;
            // Centering both planes makes the scale fixed about the source center and lets the
            // orientation move center onto center.
            srcPlane.Origin = srcRec.Center;
            tgtPlane.Origin = tgtRec.Center;

            // Per-axis ratios of target size to source size; a 4×2 source and a 2×6 target give fx
            // = 0.5 and fy = 3.
            double fx = tgtRec.X.Length / srcRec.X.Length;
            double fy = tgtRec.Y.Length / srcRec.Y.Length;
            // The normal direction is left at its size, so points off the source plane keep their
            // distance from it before being oriented.
            double fz = 1;

            var sTform = new Grasshopper.Kernel.Types.Transforms.Scale(srcPlane, fx, fy, fz);
            var oTform = new Grasshopper.Kernel.Types.Transforms.Orientation(srcPlane, tgtPlane);

            var tForm = new Grasshopper.Kernel.Types.GH_Transform();
            // Scale comes first so resizing happens in the source frame before the orientation
            // carries the geometry to the target frame.
            tForm.CompoundTransforms.Add(sTform);
            tForm.CompoundTransforms.Add(oTform);
            // Resets any cached value so Value reflects the two transforms just added.
            tForm.ClearCaches();

            DA.SetData(1, tForm);
            // The transform was already output above, so returning here still leaves it available
            // when no geometry is connected.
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
            get { return new Guid("{17D40004-489E-42D9-AD10-857F7B436801}"); }
        }
        protected override System.Drawing.Bitmap Icon
        {
            get { return XformComponents.Properties.Resources.RectangleMapping_24x24; }
        }
    }
}
