/*
 * Outputs a plane at a curve parameter whose X axis is the curve tangent flattened onto the world
 * XY plane and whose normal is world Z. The vertical part of the tangent is dropped and the
 * remainder is unitized. World X is used when nothing horizontal is left, as at a point where the
 * curve runs straight up.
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
    public class Component_CurveFrameHorizontal : GH_Component
    {
        public Component_CurveFrameHorizontal(): base("Horizontal Frame", "HFrame", "Get a horizontally aligned frame along a curve at a specified parameter.", "Curve", "Analysis") {  }

        protected override void RegisterInputParams(GH_InputParamManager pManager)
        {
            pManager.AddCurveParameter("Curve", "C", "Curve to evaluate", GH_ParamAccess.item);
            pManager.AddNumberParameter("Parameter", "t", "Parameter on curve domain to evaluate", GH_ParamAccess.item);
        }

        protected override void RegisterOutputParams(GH_OutputParamManager pManager)
        {
            pManager.AddPlaneParameter("Frame", "F", "Horizontal curve frame at {t}", GH_ParamAccess.item);
        }

        protected override void SolveInstance(IGH_DataAccess DA)
        {
            Curve crv = null;
            double t = 0.0;

            if (!DA.GetData(0, ref crv)) { return; }
            if (!DA.GetData(1, ref t)) { return; }

            if (!RhinoMath.IsValidDouble(t)) { return; }

            var tangent = crv.TangentAt(t);
            // Zeroing Z projects the tangent onto XY. A tangent of (0,0,1) becomes the zero
            // vector, which Unitize cannot scale, so Unitize returns false.
            tangent.Z = 0.0;

            if (!tangent.Unitize() || tangent.IsTiny(1.0E-32))
                tangent = Vector3d.XAxis;

            // Z × T is horizontal and at right angles to T. For example, T=(1,0,0) gives
            // Y=(0,1,0), so X × Y points along +Z.
            var Y = Vector3d.CrossProduct(Vector3d.ZAxis, tangent);

            var pla = new Plane(crv.PointAt(t), tangent, Y);
            DA.SetData(0, pla);
        }

        // Exposure &icon override
        public override GH_Exposure Exposure {  get { return GH_Exposure.tertiary | GH_Exposure.obscure; } }
        protected override System.Drawing.Bitmap Icon { get { return My.Resources.Resources.CurveHorizontalFrame_24x24; } }
        public override Guid ComponentGuid { get { return new Guid("{C048AD76-FFCD-43b1-A007-4DD1B2373326}"); } } 
    }
}
