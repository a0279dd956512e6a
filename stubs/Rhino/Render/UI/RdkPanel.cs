// Stand-in for the CAD host's RDK panels (sun, render settings, texture editor): the sections the registered factories
// make for the panel's section ids, stacked in a column, each handed the view model made for the panel's view-model
// id over the panel's document (and the contents selected in the editor) before the panel loads.
using System;
using Rhino.UI.Controls;
namespace Rhino.Render.UI
{
  public abstract class RdkPanel : EtoCollapsibleSectionHolder
  {
    protected RdkPanel(uint documentSerialNumber, Guid viewModelId, params Guid[] sectionIds)
    {
      var doc = RhinoDoc.FromRuntimeSerialNumber(documentSerialNumber) ?? RhinoDoc.ActiveDoc;
      ViewModel = RdkViewModel.Create(viewModelId, new DataSource(doc));
      foreach (var id in sectionIds)
      {
        var section = CollapsibleSectionImpl.Create(id);
        if (section == null) continue;
        Add(section);
        (section as CollapsibleEtoSection)?.ActivateViewModel(ViewModel);
      }
    }

    internal RdkViewModel ViewModel { get; }
  }
}
