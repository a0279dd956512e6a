// Stand-in for the CAD host's view mouse event data.
using System.ComponentModel;
using Rhino.Display;
namespace Rhino.UI
{
  public class MouseCallbackEventArgs : CancelEventArgs
  {
    internal MouseCallbackEventArgs(RhinoView view, MouseButton button, System.Drawing.Point point) { View = view; MouseButton = button; ViewportPoint = point; }
    public RhinoView View { get; }
    public MouseButton MouseButton { get; }
    public System.Drawing.Point ViewportPoint { get; }
  }
}
