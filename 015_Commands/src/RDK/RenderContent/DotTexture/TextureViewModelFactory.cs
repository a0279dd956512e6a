using System;

using Rhino;
using Rhino.Geometry;
using Rhino.UI.Controls;
using Rhino.Render;
using Commands.RDK.RenderContent.DotTexture;

namespace Commands.RDK.RenderContent.DotTexture
{
    /// <summary>
    /// This a factory for all Rhino ViewModels.
    /// You should always provide a factory class, even if it is just for one model.
    /// </summary>
    public class TextureViewModelFactory : RdkViewModel.Factory
    {
        // if you have multiple viewmodels, add 
        // additional code to do so here.
        public override IntPtr Get(Guid id)
        {
            // Matches the GUID declared on RdkTextureViewModel, so the id must stay in sync with
            // that attribute.
            if (typeof(RdkTextureViewModel).GUID == id)
            {
                // construct the class and return the ptr.
                IRdkViewModel model = new RdkTextureViewModel();
                return model.CppPointer;
            }
            // IntPtr.Zero is returned for any GUID this factory does not provide.
            return IntPtr.Zero;
        }
    }

}
