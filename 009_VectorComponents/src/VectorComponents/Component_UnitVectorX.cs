using System;
using Grasshopper.Kernel;
using Rhino;
using Rhino.Geometry;

namespace VectorComponents.VectorComponents
{
    /// <summary>
    /// Outputs the world X axis scaled by the factor, e.g. F = 2.5 gives (2.5, 0, 0); a negative
    /// factor reverses the direction.
    /// </summary>
    public class Component_UnitVectorX : GH_Component
    {
        public Component_UnitVectorX()
            : base("Unit X", "X", "Unit vector parallel to the world {x} axis.", "Vector", "Vector")
        {
        }

        protected override void RegisterInputParams(GH_Component.GH_InputParamManager pManager)
        {
            // Defaults to 1.0, so an unconnected input yields the plain unit vector.
            pManager.AddNumberParameter("Factor", "F", "Unit multiplication", GH_ParamAccess.item, 1.0);
        }

        /// <summary>
        /// Registers all the output parameters for this component.
        /// </summary>
        protected override void RegisterOutputParams(GH_Component.GH_OutputParamManager pManager)
        {
            pManager.AddVectorParameter("Unit vector", "V", "World {x} vector", GH_ParamAccess.item);
        }

        /// <summary>
        /// This is the method that actually does the work.
        /// </summary>
        /// <param name="DA">The DA object can be used to retrieve data from input parameters and 
        /// to store data in output parameters.</param>
        protected override void SolveInstance(IGH_DataAccess DA)
        {
            double fUnit = double.NaN;
            if (!DA.GetData(0, ref fUnit)) return;
            // NaN or infinite factors produce no output rather than an invalid vector.
            if (!RhinoMath.IsValidDouble(fUnit)) return;

            // A zero factor is allowed and outputs the zero vector.
            DA.SetData(0, Vector3d.XAxis * fUnit);
        }

        /// <summary>
        /// Provides an Icon for the component.
        /// </summary>
        protected override System.Drawing.Bitmap Icon
        {
            get
            {
                return global::VectorComponents.My.Resources.Resources.UnitVectorX_24x24;
            }
        }

        /// <summary>
        /// Gets the unique ID for this component. Do not change this ID after release.
        /// </summary>
        public override Guid ComponentGuid
        {
            get
            {
                Guid @out = new Guid("{79F9FBB3-8F1D-4d9a-88A9-F7961B1012CD}");
                return @out;
            }
        }

        public override GH_Exposure Exposure
        {
            get
            {
                return GH_Exposure.secondary | GH_Exposure.obscure;
            }
        }
    }

    /// <summary>
    /// Same as the X component but along world Y, e.g. F = -1 gives (0, -1, 0).
    /// </summary>
    public class Component_UnitVectorY : GH_Component
    {
        public Component_UnitVectorY()
            : base("Unit Y", "Y", "Unit vector parallel to the world {y} axis.", "Vector", "Vector")
        {
        }

        protected override void RegisterInputParams(GH_Component.GH_InputParamManager pManager)
        {
            pManager.AddNumberParameter("Factor", "F", "Unit multiplication", GH_ParamAccess.item, 1.0);
        }

        /// <summary>
        /// Registers all the output parameters for this component.
        /// </summary>
        protected override void RegisterOutputParams(GH_Component.GH_OutputParamManager pManager)
        {
            pManager.AddVectorParameter("Unit vector", "V", "World {y} vector", GH_ParamAccess.item);
        }

        /// <summary>
        /// This is the method that actually does the work.
        /// </summary>
        /// <param name="DA">The DA object can be used to retrieve data from input parameters and 
        /// to store data in output parameters.</param>
        protected override void SolveInstance(IGH_DataAccess DA)
        {
            double fUnit = double.NaN;
            if (!DA.GetData(0, ref fUnit)) return;
            // NaN or infinite factors produce no output rather than an invalid vector.
            if (!RhinoMath.IsValidDouble(fUnit)) return;

            DA.SetData(0, Vector3d.YAxis * fUnit);
        }

        /// <summary>
        /// Provides an Icon for the component.
        /// </summary>
        protected override System.Drawing.Bitmap Icon
        {
            get
            {
                return global::VectorComponents.My.Resources.Resources.UnitVectorY_24x24;
            }
        }

        /// <summary>
        /// Gets the unique ID for this component. Do not change this ID after release.
        /// </summary>
        public override Guid ComponentGuid
        {
            get
            {
                Guid @out = new Guid("{D3D195EA-2D59-4ffa-90B1-8B7FF3369F69}");
                return @out;
            }
        }

        public override GH_Exposure Exposure
        {
            get
            {
                return GH_Exposure.secondary | GH_Exposure.obscure;
            }
        }
    }

    /// <summary>
    /// Same as the X component but along world Z, e.g. F = 3 gives (0, 0, 3).
    /// </summary>
    public class Component_UnitVectorZ : GH_Component
    {
        public Component_UnitVectorZ()
            : base("Unit Z", "Z", "Unit vector parallel to the world {z} axis.", "Vector", "Vector")
        {
        }

        protected override void RegisterInputParams(GH_Component.GH_InputParamManager pManager)
        {
            pManager.AddNumberParameter("Factor", "F", "Unit multiplication", GH_ParamAccess.item, 1.0);
        }

        /// <summary>
        /// Registers all the output parameters for this component.
        /// </summary>
        protected override void RegisterOutputParams(GH_Component.GH_OutputParamManager pManager)
        {
            pManager.AddVectorParameter("Unit vector", "V", "World {z} vector", GH_ParamAccess.item);
        }

        /// <summary>
        /// This is the method that actually does the work.
        /// </summary>
        /// <param name="DA">The DA object can be used to retrieve data from input parameters and 
        /// to store data in output parameters.</param>
        protected override void SolveInstance(IGH_DataAccess DA)
        {
            double fUnit = double.NaN;
            if (!DA.GetData(0, ref fUnit)) return;
            // NaN or infinite factors produce no output rather than an invalid vector.
            if (!RhinoMath.IsValidDouble(fUnit)) return;

            DA.SetData(0, Vector3d.ZAxis * fUnit);
        }

        /// <summary>
        /// Provides an Icon for the component.
        /// </summary>
        protected override System.Drawing.Bitmap Icon
        {
            get
            {
                return global::VectorComponents.My.Resources.Resources.UnitVectorZ_24x24;
            }
        }

        /// <summary>
        /// Gets the unique ID for this component. Do not change this ID after release.
        /// </summary>
        public override Guid ComponentGuid
        {
            get
            {
                Guid @out = new Guid("{9103C240-A6A9-4223-9B42-DBD19BF38E2B}");
                return @out;
            }
        }

        public override GH_Exposure Exposure
        {
            get
            {
                return GH_Exposure.secondary | GH_Exposure.obscure;
            }
        }
    }
}
