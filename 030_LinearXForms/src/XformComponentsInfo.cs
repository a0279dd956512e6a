/*
 * Tells the node editor this library's name, description, icon, id and version.
 */
using System;
using System.Drawing;
using Grasshopper.Kernel;

namespace XformComponents
{
    /// <summary>
    /// Describes this component library to the node editor.
    /// </summary>
    public class XformComponentsInfo : GH_AssemblyInfo
    {
        public override string Name { get { return "Transform Components"; } }
        public override string Description { get { return "Provides affine, array, morph, matrix and triangle components"; } }
        public override Bitmap Icon { get { return Properties.Resources.Orient_24x24; } }
        /// <summary>
        /// Built from a constant string, so every call returns the same id.
        /// </summary>
        public override Guid Id { get { return new Guid("{0C9B7E2D-4A61-4F3B-8E5C-2D7A9B1F6E34}"); } }
        public override string Version { get { return "1.0.0.0"; } }
    }
}
