// Stand-in for the CAD host's skylight: the host raises Changed after a document's skylight setting changes.
using System;
namespace Rhino.Render
{
  public class Skylight
  {
    public static event EventHandler<RenderPropertyChangedEvent> Changed;
    internal static void OnChanged(RhinoDoc doc) { Changed?.Invoke(null, new RenderPropertyChangedEvent(doc, 0)); }
  }
}
