/*
 * Grasshopper component that reads a mesh, an accuracy value and an optional file path. It runs
 * DrainageSolver, using the accuracy as both pixel size and walk step, and writes the drainage map
 * as a PNG when a non-blank path is given.
 */
using System;
using System.Drawing.Imaging;
using Grasshopper.Kernel;
using Grasshopper.Kernel.Parameters;
using Rhino.Geometry;

namespace RainBasinTools
{
    public class RainBasinComponent : GH_Component
    {
        public RainBasinComponent()
          : base("Rain Basin Measurer", "RBM", "Measure drainage from shapes.", "Physics", "Water")
        { }

        public override GH_Exposure Exposure
        {
            // Hidden exposure keeps the component off the toolbar panels.
            get { return GH_Exposure.hidden; }
        }

        public override Guid ComponentGuid
        {
            get { return new Guid("{19257A41-F763-45FA-AA90-425447955DC7}"); }
        }

        protected override void RegisterInputParams(GH_InputParamManager pManager)
        {
            pManager.AddMeshParameter("Shape", "S", "Shape to measure drainage from", GH_ParamAccess.item);
            pManager.AddNumberParameter("Accuracy", "A", "Size of a single sample", GH_ParamAccess.item);
            pManager.AddParameter(new Param_FilePath(), "Image file path", "P", "Optional image file path", GH_ParamAccess.item);
            // Index 2 is the file path; marking it optional lets the solve run when no path is
            // connected.
            pManager[2].Optional = true;
        }

        protected override void RegisterOutputParams(GH_OutputParamManager pManager)
        {
            pManager.AddIntegerParameter("Faces", "F", "Draining faces", GH_ParamAccess.list);
            pManager.AddPointParameter("Points", "P", "Drainage points per face.", GH_ParamAccess.list);
            pManager.AddNumberParameter("Areas", "A", "Draining are per face", GH_ParamAccess.list);
        }

        protected override void SolveInstance(IGH_DataAccess access)
        {
            Mesh shape = null;
            double accuracy = 0;
            string path = null;
            // If either required input is missing, the solve returns without producing any output.
            if (!access.GetData(0, ref shape)) { return; }
            if (!access.GetData(1, ref accuracy)) { return; }
            // The result is ignored on purpose, so a missing path leaves the variable null and the
            // save is skipped.
            access.GetData(2, ref path);

            // The constructor throws for non-positive accuracy or for more than 10,000 pixels per
            // side, and these exceptions propagate out of SolveInstance.
            var solver = new DrainageSolver(shape, accuracy, accuracy);
            solver.CreateDrainageMap();
            if (!string.IsNullOrWhiteSpace(path))
                solver.Image.Save(path, ImageFormat.Png);
        }
    }
}
