using System;
using Grasshopper.Kernel;
using Rhino.Geometry;

namespace SurfaceComponents.SolidComponents
{
    public class Component_BooleanSplit : GH_Component
    {
        /// <summary>
        /// Each implementation of GH_Component must provide a public
        /// constructor without any arguments.
        /// Category represents the Tab in which the component will appear,
        /// Subcategory the panel. If you use non-existing tab or panel names,
        /// new tabs/panels will automatically be created.
        /// </summary>
        public Component_BooleanSplit()
          : base("Split Brep", "Split", "Split one brep with another.", "Intersect", "Shape")
        {
        }

        /// <summary>
        /// Registers all the input parameters for this component.
        /// </summary>
        protected override void RegisterInputParams(GH_Component.GH_InputParamManager pManager)
        {
            pManager.AddBrepParameter("Brep", "B", "Brep to split", GH_ParamAccess.item);
            pManager.AddBrepParameter("Cutter", "C", "Cutting shape", GH_ParamAccess.item);
        }

        /// <summary>
        /// Registers all the output parameters for this component.
        /// </summary>
        protected override void RegisterOutputParams(GH_Component.GH_OutputParamManager pManager)
        {
            // List access because a single split can yield any number of fragments, for example
            // two halves when a box is cut by a plane.
            pManager.AddBrepParameter("Result", "R", "Brep fragments", GH_ParamAccess.list);
        }

        /// <summary>
        /// This is the method that actually does the work.
        /// </summary>
        /// <param name="DA">The DA object is used to retrieve from inputs and store in outputs.</param>
        protected override void SolveInstance(IGH_DataAccess DA)
        {
            Brep src1 = null, src2 = null;
            // If either input has no data the solve ends early and the output stays empty, with no
            // warning added.
            if (!DA.GetData<Brep>(0, ref src1))
                return;

            if (!DA.GetData<Brep>(1, ref src2))
                return;

            // Tolerance comes from the active document, so the same inputs can split differently
            // in files with different unit tolerances. The cutter is not modified; only src1 is
            // divided into pieces.
            Brep[] split = src1.Split(src2, GH_Component.DocumentTolerance());
            // A null or empty result both count as failure. This happens, for example, when the
            // cutter does not intersect the brep.
            if ((split == null) || (split.Length == 0))
            {
                AddRuntimeMessage(GH_RuntimeMessageLevel.Warning, "Split did not succeed");
                // On failure the output still holds one item, the unchanged input brep, so
                // downstream components keep receiving data instead of an empty list.
                DA.SetDataList(0, new Brep[] { src1 });
            } else
            {
                DA.SetDataList(0, split);
            }
        }

        /// <summary>
        /// The Exposure property controls where in the panel a component icon 
        /// will appear. There are seven possible locations (primary to septenary), 
        /// each of which can be combined with the GH_Exposure.obscure flag, which 
        /// ensures the component will only be visible on panel dropdowns.
        /// </summary>
        public override GH_Exposure Exposure
        {
            // The obscure flag hides the icon from the main panel, leaving it reachable only
            // through the dropdown.
            get { return GH_Exposure.primary | GH_Exposure.obscure; }
        }

        /// <summary>
        /// Provides an Icon for every component that will be visible in the User Interface.
        /// Icons need to be 24x24 pixels.
        /// </summary>
        protected override System.Drawing.Bitmap Icon
        {
            get
            {
                return global::SurfaceComponents.My.Resources.Resources.SplitSolid_24x24;
            }
        }

        /// <summary>
        /// Each component must have a unique Guid to identify it. 
        /// It is vital this Guid doesn't change otherwise old ghx files 
        /// that use the old ID will partially fail during loading.
        /// </summary>
        public override Guid ComponentGuid
        {
            get { return new Guid("{EF6B26F4-F820-48D6-B0C5-85898EF8888B}"); }
        }
    }
}
