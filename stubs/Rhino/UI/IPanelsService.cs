// Stand-in for the CAD host's panel service contract, carried out by the platform layer.
using System;
namespace Rhino.UI
{
  public interface IPanelsService
  {
    void RegisterPanel(Rhino.PlugIns.PlugIn plugIn, Type panelType, string caption, System.Drawing.Icon icon);
    object GetPanel(Guid panelId);
    bool IsPanelVisible(Guid panelId);
    bool OpenPanelAsSibling(Guid panelId, Guid siblingPanelId);
    void OpenPanel(Guid panelId);
    Guid OpenPanel(Guid dockBarId, Guid panelId);
    Guid PanelDockBar(Guid panelId);
    void ClosePanel(Guid panelId);
    Guid[] GetOpenPanelIds();
  }
}
