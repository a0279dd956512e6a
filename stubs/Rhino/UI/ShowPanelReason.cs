// Stand-in for the CAD host's reasons a panel is shown or hidden.
namespace Rhino.UI
{
  public enum ShowPanelReason { Show = 0, ShowOnDeactivate = 1, Hide = 2, HideOnDeactivate = 3 }
}
