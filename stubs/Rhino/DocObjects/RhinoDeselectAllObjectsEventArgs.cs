// Stand-in for the CAD host's "everything deselected" event data.
using System;
namespace Rhino.DocObjects
{
  public class RhinoDeselectAllObjectsEventArgs : EventArgs
  {
    internal RhinoDeselectAllObjectsEventArgs(RhinoDoc doc, int count) { Document = doc; ObjectCount = count; }
    public RhinoDoc Document { get; }
    public int ObjectCount { get; }
  }
}
