// Stand-in for the CAD host's render property change notice: the document it happened in.
using System;
namespace Rhino.Render
{
  public class RenderPropertyChangedEvent : EventArgs
  {
    internal RenderPropertyChangedEvent(RhinoDoc doc, int context) { Document = doc; Context = context; }
    public RhinoDoc Document { get; }
    public int Context { get; }
  }
}
