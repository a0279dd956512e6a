// Stand-in for the CAD host's panel contract: the host tells a panel when it is shown, hidden or closed for a document.
namespace Rhino.UI
{
  public interface IPanel
  {
    void PanelShown(uint documentSerialNumber, ShowPanelReason reason);
    void PanelHidden(uint documentSerialNumber, ShowPanelReason reason);
    void PanelClosing(uint documentSerialNumber, bool onCloseDocument);
  }
}
