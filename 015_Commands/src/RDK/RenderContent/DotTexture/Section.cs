/*
 * This is the base class for the dot texture sections. It exposes the inherited view model typed
 * as RdkTextureViewModel and makes it the DataContext on activation. Subclasses override its empty
 * hooks.
 */
using System;

namespace Commands.RDK.RenderContent.DotTexture
{
    public abstract class Section : Rhino.UI.Controls.CollapsibleEtoSection
    {
        public virtual void DisplayData(Rhino.RhinoDoc doc)
        {
        }

        public virtual void EnableDisableControls()
        {
        }

        internal RdkTextureViewModel ViewModel
        { 
            get
            {
                // The as cast gives null when the inherited view model is of another type.
                return base.ViewModel as RdkTextureViewModel;
            }

        }

        public virtual void OnViewModelActivated(object sender, EventArgs e)
        {
            DataContext = ViewModel;
        }

        public Section()
        {
            base.ViewModelActivated += OnViewModelActivated;
        }

        protected int m_table_padding = 10;
    }
}
