// Stand-in for the CAD host's panel notifications: the host tells listeners that a panel was shown or hidden.
using System;
namespace Rhino.UI
{
  public static partial class Panels
  {
    public static event EventHandler<ShowPanelEventArgs> Show;
    public static void OnShowPanel(Guid panelId, bool show) { Show?.Invoke(null, new ShowPanelEventArgs(panelId, show)); }
  }
}
