// Stand-in for the CAD host's panel shown/hidden event data.
using System;
namespace Rhino.UI
{
  public class ShowPanelEventArgs : EventArgs
  {
    public ShowPanelEventArgs(Guid panelId, bool show) { PanelId = panelId; Show = show; }
    public Guid PanelId { get; }
    public bool Show { get; }
  }
}
