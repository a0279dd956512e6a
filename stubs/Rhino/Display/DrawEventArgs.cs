// Stand-in for the CAD host's drawing event data: the pipeline drawn to (nothing is drawn here).
using System;
namespace Rhino.Display
{
  public partial class DrawEventArgs : EventArgs
  {
    internal DrawEventArgs(DisplayPipeline display) { Display = display; }
    public DisplayPipeline Display { get; }
    public RhinoViewport Viewport { get; internal set; }
  }
}
