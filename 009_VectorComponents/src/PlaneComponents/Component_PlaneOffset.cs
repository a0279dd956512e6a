using System;

using Grasshopper.Kernel;
using Rhino;
using Rhino.Geometry;

namespace VectorComponents.PlaneComponents
{
    /// <summary>
    /// Translates a plane along its own Z-axis, keeping its orientation.
    /// </summary>
    public class Component_PlaneOffset : GH_Component
    {
        public Component_PlaneOffset()
            : base("Plane Offset", "Pl Offset", "Offset a plane.", "Vector", "Plane")
        {
        }

        protected override void RegisterInputParams(GH_Component.GH_InputParamManager pManager)
        {
            pManager.AddPlaneParameter("Base Plane", "P", "Base plane for offset", GH_ParamAccess.item, Plane.WorldXY);
            pManager.AddNumberParameter("Offset", "O", "Offset distance (along base plane z-axis", GH_ParamAccess.item, 1.0);
        }

        protected override void RegisterOutputParams(GH_Component.GH_OutputParamManager pManager)
        {
            pManager.AddPlaneParameter("Plane", "Pl", "Offset plane", GH_ParamAccess.item);
        }

        protected override void SolveInstance(IGH_DataAccess DA)
        {
            Plane basePlane = Plane.Unset;
            double offset = double.NaN;
            if (!DA.GetData<Plane>(0, ref basePlane)) return;
            if (!DA.GetData<double>(1, ref offset)) return;
            if (!basePlane.IsValid) return;
            // Rejects NaN and the RhinoCommon unset sentinel so the origin never becomes
            // non-finite.
            if (!RhinoMath.IsValidDouble(offset)) return;

            // ZAxis is unit length, so the offset is a true distance; for example, an offset of -2
            // moves the world XY plane to z = -2.
            basePlane.Origin = basePlane.Origin + basePlane.ZAxis * offset;
            DA.SetData(0, basePlane);
        }

        public override GH_Exposure Exposure { get { return GH_Exposure.secondary | GH_Exposure.obscure; } }
        protected override System.Drawing.Bitmap Icon { get { return My.Resources.Resources.PlaneOffset_24x24; } }
        public override Guid ComponentGuid { get { return new Guid("{3A0C7BDA-3D22-4588-8BAB-03F57A52A6EA}"); } }
    }
}
