using System;

using Rhino;
using Rhino.Geometry;
using Rhino.UI.Controls;
using Rhino.Render;
using Commands.RDK.RenderContent.DotTexture;


namespace Commands.RDK.RenderContent.DotTexture
{
    /// <summary>
    /// This a factory for all Rhino UI sections.
    /// You should always provide a factory class, even if it is just for one section.
    /// </summary>
    public class TextureSectionFactory : CollapsibleSectionImpl.Factory
    {
        /// <summary>
        /// Called with a section GUID from the Guid attribute on each class. The C# section is
        /// constructed and its native pointer is returned.
        /// </summary>
        public override IntPtr Get(Guid id)
        {
            // called when a section wants to create a cpp implementation
            // check for the guid, return the appropriate class cpp pointer.
            // if found, construct the c# object and return its cpp pointer.            

            if (typeof(RdkDotStyleSection).GUID == id)
            {
                // construct the class and return the ptr.
                ICollapsibleSection sec1 = new RdkDotStyleSection();
                // The returned pointer is the only reference handed back, so the section's
                // lifetime is managed through that native object.
                return sec1.CppPointer;
            }

            if (typeof(RdkDotAppearanceSection).GUID == id)
            {
                // construct the class and return the ptr.
                ICollapsibleSection sec1 = new RdkDotAppearanceSection();
                return sec1.CppPointer;
            }

            if (typeof(RdkSamplerSection).GUID == id)
            {
                // construct the class and return the ptr.
                ICollapsibleSection sec1 = new RdkSamplerSection();
                return sec1.CppPointer;
            }

            // IntPtr.Zero tells the caller that this factory does not create the requested
            // section.
            return IntPtr.Zero;
        }
    }

}
