/*
 * Abstract base for collapsible sections that exposes the inherited view model as a SunViewModel
 * and sets the data context to it on activation, with empty display and enable hooks that
 * subclasses may override.
 */
using System;

using Eto.Forms;
using Eto.Drawing;

using Rhino.UI;
using Rhino.UI.Controls;

namespace Commands.RDK.Sun
{
  public abstract class Section : CollapsibleEtoSection
  {
    protected int m_table_padding = 10;

    /// <summary>
    /// Gets the ViewModel for this section.
    /// </summary>
    internal new SunViewModel ViewModel
    {
      // Yields null when the inherited view model is not a SunViewModel.
      get { return base.ViewModel as SunViewModel; }
    }

    public Section()
    {
      ViewModelActivated += OnViewModelActivated;
    }

    virtual public void DisplayData(Rhino.RhinoDoc doc)
    {
    }

    virtual public void EnableDisableControls()
    {
    }

    public virtual void OnViewModelActivated(Object sender, EventArgs e)
    {
      DataContext = ViewModel;
    }
  }
}
