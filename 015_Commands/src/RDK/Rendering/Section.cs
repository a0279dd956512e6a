using System;

using Rhino.UI.Controls;

namespace Commands.RDK.Rendering
{
  /// <summary>
  /// Base for the render settings sections, as the sun sections' base: the typed view model, bound as the data context
  /// when the host activates it.
  /// </summary>
  public abstract class Section : CollapsibleEtoSection
  {
    protected int m_table_padding = 10;

    internal new RdkRenderingViewModel ViewModel
    {
      get { return base.ViewModel as RdkRenderingViewModel; }
    }

    public Section()
    {
      ViewModelActivated += OnViewModelActivated;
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
