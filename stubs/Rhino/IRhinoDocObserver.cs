// Stand-in for the CAD host's document observer interface (panels that follow the active document).
namespace Rhino
{
  public interface IRhinoDocObserver
  {
    void ActiveRhinoDocChanged(RhinoDocObserverArgs e);
    void RhinoDocClosed(RhinoDocObserverArgs e);
  }
}
