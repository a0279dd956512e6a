// Stand-in for the CAD host's Eto viewport control; its platform handler gives the viewport.
using Rhino.Display;
namespace Rhino.UI.Controls
{
  [Eto.Handler(typeof(IViewportControlHandler))]
  public partial class ViewportControl : Eto.Forms.Control
  {
    public RhinoViewport Viewport => ((IViewportControlHandler)Handler).Viewport;
    public interface IViewportControlHandler : Eto.Forms.Control.IHandler
    {
      RhinoViewport Viewport { get; }
    }
  }
}
