/*
 * Builds a Grasshopper component that reorients geometry from a source plane to a target plane and
 * also outputs the transformation. Both planes default to WorldXY. When the planes are equal, the
 * input passes straight through with an identity matrix. Otherwise a Grasshopper Orientation from
 * A to B is output, and its matrix is applied to a copy of the optional geometry.
 */
using System;

using Grasshopper.Kernel;
using Rhino.Geometry;

using GH_IO.Serialization;

namespace LinearXForms
{
    public class Component_Orient : GH_Component
    {
        public Component_Orient() : base("Orient", "Orient", "Orient an object. Orientation is sometimes called a 'ChangeBasis tranformation'. It allows for remapping of geometry from one axis-system to another.", "Transform", "Euclidean") { }

        protected override void RegisterInputParams(GH_Component.GH_InputParamManager pManager)
        {
            pManager.AddGeometryParameter("Geometry", "G", "Base geometry", GH_ParamAccess.item);
            pManager.AddPlaneParameter("Source", "A", "Initial plane", GH_ParamAccess.item, Plane.WorldXY);
            pManager.AddPlaneParameter("Target", "B", "Final plane", GH_ParamAccess.item, Plane.WorldXY);

            // Optional geometry lets the component output only the transform. The plane defaults
            // mean the two GetData calls for planes succeed even when nothing is connected.
            pManager[0].Optional = true;
        }

        protected override void RegisterOutputParams(GH_Component.GH_OutputParamManager pManager)
        {
            pManager.AddGeometryParameter("Geometry", "G", "Reoriented geometry", GH_ParamAccess.item);
            pManager.AddTransformParameter("Transform", "X", "Transformation data", GH_ParamAccess.item);
        }

        protected override void SolveInstance(IGH_DataAccess DA)
        {
            Grasshopper.Kernel.Types.IGH_GeometricGoo geom = null;
            DA.GetData(0, ref geom);

            Plane planeA = Plane.Unset;
            Plane planeB = Plane.Unset;
            if (!DA.GetData(1, ref planeA)) return;
            if (!DA.GetData(2, ref planeB)) return;

            // total validation...
            if (!planeA.IsValid) return;
            if (!planeB.IsValid) return;


            // nothing to do here
            if (planeA == planeB)
            {
                // Equal planes, which includes both inputs left at their WorldXY default, give no
                // motion, so the geometry is passed on as received and the identity matrix is
                // output.
                DA.SetData(0, geom);
                DA.SetData(1, Transform.Identity);
                return;
            }

            Grasshopper.Kernel.Types.Transforms.ITransform orient = new Grasshopper.Kernel.Types.Transforms.Orientation(planeA, planeB);
            // The transform is set before the geometry check so it is available even when no
            // geometry is connected.
            DA.SetData(1, orient);

            if (geom == null) return;

            var g = geom.DuplicateGeometry();
            // ToMatrix turns the Orientation into the Rhino Transform that is applied to a
            // duplicate, leaving the input geometry itself untouched.
            g = g.Transform(orient.ToMatrix());
            DA.SetData(0, g);
        }


        public override GH_Exposure Exposure
        {
            get { return GH_Exposure.primary; }
        }
        public override Guid ComponentGuid
        {
            // This Guid is how saved documents find the component, so it must stay fixed.
            get { return new Guid("{378D0690-9DA0-4dd1-AB16-1D15246E7C22}"); }
        }
        protected override System.Drawing.Bitmap Icon
        {
            get { return XformComponents.Properties.Resources.Orient_24x24; }
        }
    }
}
