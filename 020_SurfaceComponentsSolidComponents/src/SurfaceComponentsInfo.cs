using System;
using System.Drawing;
using Grasshopper.Kernel;

namespace SurfaceComponents
{
    /// <summary>
    /// Describes this component library to the node editor.
    /// </summary>
    public class SurfaceComponentsInfo : GH_AssemblyInfo
    {
        public override string Name { get { return "Solid Components"; } }
        public override string Description { get { return "Provides the Split Brep component"; } }
        public override Bitmap Icon { get { return My.Resources.Resources.SplitSolid_24x24; } }
        public override Guid Id { get { return new Guid("{6B0F3A52-1C7E-4E8B-9D2A-5F4C3B2A1E90}"); } }
        public override string Version { get { return "1.0.0.0"; } }
    }
}
